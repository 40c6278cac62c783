/*
 * Scales images down to fit a bounding box while keeping their proportions, and holds a static
 * list of portrait images loaded from the project's embedded resources. ResizeImage never
 * enlarges: an image already inside the box is redrawn at its own size onto a new bitmap. The list
 * is built once, when the class is first used, and its order fixes the index by which each picture
 * is reached.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SelneRo
{
    /// <summary>
    /// Holds only static members, so nothing needs to be constructed to use it.
    /// </summary>
    public class Images
    {
        /// <summary>
        /// Returns a new Bitmap that the caller owns and should dispose; the source image is only
        /// read and is left unchanged.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            // Starts from the original size, so an image that already fits both limits keeps its
            // dimensions.
            int newWidth = image.Width;
            int newHeight = image.Height;

            // Calculate new dimensions maintaining aspect ratio
            if (newWidth > maxWidth || newHeight > maxHeight)
            {
                // Each ratio is the factor that would bring one side exactly to its limit; the
                // double cast keeps integer division from truncating it to zero.
                double ratioX = (double)maxWidth / newWidth;
                double ratioY = (double)maxHeight / newHeight;
                // Taking the smaller factor lets the tighter side decide, so both sides fit: for
                // 1000x500 into 400x400, ratioX is 0.4 and ratioY is 0.8, so 0.4 is used.
                double ratio = Math.Min(ratioX, ratioY);
                // Casting to int truncates, so 1000x500 becomes 400x200, and a 1000x333 image at
                // 0.4 gives a height of 133.2, which becomes 133.
                newWidth = (int)(image.Width * ratio);
                // A very wide or tall source can truncate its short side to 0, as 5000x5 into
                // 400x400 does (5 times 0.08 is 0.4), and the Bitmap constructor rejects a zero
                // dimension with an ArgumentException.
                newHeight = (int)(image.Height * ratio);
            }

            // The new bitmap uses the default 32bpp ARGB pixel format rather than the source's
            // format.
            Bitmap newImage = new Bitmap(newWidth, newHeight);
            // Disposes the Graphics once drawing is done; the bitmap itself stays open for the
            // caller.
            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                // Stretches the whole source into the target rectangle at the origin using the
                // Graphics object's default interpolation settings.
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return newImage;
        }
        /// <summary>
        /// Each entry is read from Properties.Resources when the static field is initialized, so
        /// every image stays referenced for the life of the process; the list is public and
        /// mutable, so other code can add, remove or reorder pictures and change what each index
        /// refers to.
        /// </summary>
        public static List<Image> storedPics = new List<Image> { 
            Properties.Resources.AdobeStock_551526158
            ,Properties.Resources.AdobeStock_557891146_Preview
            ,Properties.Resources.AdobeStock_563197317
            ,Properties.Resources.AdobeStock_571448563
            ,Properties.Resources.ArcaneArtificer
            ,Properties.Resources.Barbarian
            ,Properties.Resources.Bard
            ,Properties.Resources.BotTech
            ,Properties.Resources.celebrity
            ,Properties.Resources.cleric
            ,Properties.Resources.Doctor
            ,Properties.Resources.Druid
            ,Properties.Resources.Elementalist
            ,Properties.Resources.FieldMedic
            ,Properties.Resources.illusionist
            ,Properties.Resources.Journeyman
            ,Properties.Resources.Mage
            ,Properties.Resources.Magician
            ,Properties.Resources.RenvoZo
            ,Properties.Resources.PoliceOfficer
            ,Properties.Resources.Prepper
            ,Properties.Resources.renmeza_Female_Half_Elf_Space_Pilot_cad1141d_53ee_46de_b1f5_243a8e2f46da
            ,Properties.Resources.renmeza_sexy_female_high_elf_doctor_Sci_fi___ar_916_1
            ,Properties.Resources.renmeza_sexy_female_high_elf_doctor_Sci_fi___ar_916_2
            ,Properties.Resources.Ranger
            ,Properties.Resources.razor_back_engineer_2
            ,Properties.Resources.razorback_engineer
            ,Properties.Resources.obvinex_Doctor_Who_Time_Lord_painting_287b2381_a657_4b0e_9721_82c20bda6983
            ,Properties.Resources.obvinex_Doctor_Who_Time_Lord_painting_cc659623_cbbf_445d_90b7_96df5c8e852a
            ,Properties.Resources.obvinex_Doctor_Who_Time_Lord_painting_cd4e7441_7e9a_4471_aec2_a39159f64d3e
            ,Properties.Resources.obvinex_Dragon_Man_with_wings_dressed_as_a_Arcane_Artificer_6901962b_bbcb_43ca_b158_f939eee72375
            ,Properties.Resources.obvinex_Dragon_Man_with_wings_dressed_as_a_Arcane_Artificer_975ea3d3_e3ba_4743_8333_e2b7665df819
            ,Properties.Resources.obvinex_Dragon_Man_with_wings_dressed_as_a_Arcane_Artificer_e271eccc_9304_4129_afe9_2c54c8390ae0
            ,Properties.Resources.obvinex_fantasy_Draconian_Warrior_568876b7_08f2_474e_8f67_d419301e4957
            ,Properties.Resources.obvinex_fantasy_half_elf_ranger_with_drawing_his_bow_820bf170_651c_41fc_8ce8_f7d1d79e92ab
            ,Properties.Resources.obvinex_fantasy_half_elf_ranger_with_drawing_his_bow_b1af19c4_d181_4c4b_bf47_702cc9bd5a7e
            ,Properties.Resources.obvinex_fantasy_half_elf_ranger_with_drawing_his_bow_b234bb72_ea8b_402c_97d7_3d1a63d014a6
            ,Properties.Resources.obvinex_fantasy_half_elf_ranger_with_drawing_his_bow_d70c4bf1_a58e_42aa_9d28_cad35df2824a
            ,Properties.Resources.obvinex_marine_sniper_024281a9_44d7_42e6_ab5c_7a1253da8997
            ,Properties.Resources.obvinex_Modern_fantasy_Male_Elf_with_Pointed_ears_Blonde_Hair_dr_42a3949b_be0c_4b36_80d4_93b36b39e38b
            ,Properties.Resources.obvinex_Modern_fantasy_Male_Elf_with_Pointed_ears_Blonde_Hair_dr_84686d21_e7ff_49c7_999e_3991f3ab6f5b
            ,Properties.Resources.Rogue
            ,Properties.Resources.Scientist
            ,Properties.Resources.Siren
            ,Properties.Resources.Soldier
            ,Properties.Resources.starship_Captain
            ,Properties.Resources.Witch
            ,Properties.Resources.Mr__T
            ,Properties.Resources.renmeza_fantasy_Ant_dressed_as_a_Eningeer_5c913362_236d_4291_acef_dc6afe13f4b5
            ,Properties.Resources.renmeza_fantasy_middle_aged_retired_hitman_with_shotgun_617427d6_8e61_4b00_854c_81e3362f9138
            ,Properties.Resources.renmeza_fantasy_sci_fi_mix_half_elf_male_Druid_7fa0e49f_cf2c_476f_b405_69a7ab877e9b
            ,Properties.Resources.renmeza_femal_human_rogue_with_a_short_bow_and_leather_ar_2aacaacf_3bcb_422b_be82_c28c7706ddb8
            ,Properties.Resources.renmeza_Female_delta_force_soldier_with_blonde_hair_weari_d8dd0982_9dcc_4a59_ab8f_903117346a0a
            ,Properties.Resources.renmeza_half_elf_druid_wearing_studded_leather_armor_with_3153fd6f_9955_4091_af6c_9e6b194dcc83
            ,Properties.Resources.renmeza_hispanic_delta_force_soldier_wearing_his_vest_ove_bde67295_c0a0_4880_80b0_b067aa6f9e11
            ,Properties.Resources.renmeza_humanoid_feral_hog_hitman_in_a_suit_with_large_tu_6dd162e1_d452_4021_9b1d_1864cc9e4511
            ,Properties.Resources.renmeza_male_elf_mage_dressed_in_leather_and_carrying_a_s_3b2f73dd_5c99_49b3_8236_8536f44b205d
            ,Properties.Resources.obvinex_black_cat_dressed_as_an_elementalist_2ec33637_d6d8_44ff_a835_23091b829bb9
            ,Properties.Resources.obvinex_black_cat_dressed_as_an_elementalist_79241fa5_387f_420a_9da9_3a3bdde2c092
            ,Properties.Resources.obvinex_black_cat_dressed_as_an_elementalist_cd9abd83_25ca_4a1f_a305_cc60e23646ac
            ,Properties.Resources.obvinex_black_cat_dressed_as_an_elementalist_e9288b28_c17d_433a_a2ba_d4ecb3f6ea28
            ,Properties.Resources.obvinex_Dragon_man_Medical_Doctor_with_wings_67863032_ea07_4039_af3e_35ec27521168
            ,Properties.Resources.obvinex_Dragon_man_Medical_Doctor_with_wings_74d2b083_6985_49c2_80c9_8ab2be21cdf3
            ,Properties.Resources.obvinex_Dragon_man_Medical_Doctor_with_wings_yellow_eyes_grey_sk_ffa2ba88_a82e_4ed3_ab41_02ad9a745d45
            ,Properties.Resources.obvinex_fantasy_boar_man_Working_on_Robot_e73c96b7_cfc0_49b1_b3b6_b29d16c21995
            ,Properties.Resources.obvinex_Gargoyle_Police_officer_with_yellow_eyes_8d878532_e28e_489c_b9a5_cdcef44ae67c
            ,Properties.Resources.obvinex_Gargoyle_Police_officer_with_yellow_eyes_a51f5b1d_e6d4_4e19_b710_e3e5bc43103b
        };
    }
}
