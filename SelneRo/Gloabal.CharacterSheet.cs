/*
 * Fills a fillable PDF character sheet from a Character and writes it to disk, and links ranged
 * weapons to their ammunition lists. CreateAndFillPdf loads the embedded blank template into
 * memory and copies it to the output path, setting each AcroForm field by its exact name. It then
 * waits one second, opens the written file, and returns true when an exception was caught or false
 * when the export ran through. The ranged-weapon rows on the sheet read CompatibleAmmo[0], so
 * InitFutureRanged and InitModernRanged must run before a character holding such weapons is
 * exported. Those two methods fix each weapon's ammunition by array index, so entry 0 of each list
 * is the ammunition the sheet shows.
 */
using iText.Kernel.Pdf;
using iText.Forms;
using iText.Forms.Fields;
using System.Drawing;
using System.Reflection;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Management;
using System.Diagnostics;
using SelneRo;


namespace SelneRo
{
    public static partial class Gloabal
    {
        //this methods grabs a pdf from the embedded resources, then takes a pdf character object and fillls in the pdf and exports the file based on the given output path
        public static bool CreateAndFillPdf(Character character, string outputPath)
        {
            // The template is read from the embedded resources on every call, so each export
            // starts from a blank form.
            byte[] pdfBytes = ResourcesHelper.GetEmbeddedPdf();
            // The image file has one fixed name in the temp folder, so every export overwrites the
            // same file and deletes it after filling.
            string tempImagePath = Path.Combine(Path.GetTempPath(), "tempImage.png");

            // Declared outside the try so the finally block can dispose the stream even when
            // reading or writing throws.
            MemoryStream pdfStream = null;
            try
            {
                pdfStream = new MemoryStream(pdfBytes);
                // FileMode.Create truncates any existing file at outputPath; if another program
                // holds it open, the resulting IOException reaches the "File is in use" handler
                // below.
                using (PdfWriter writer = new PdfWriter(new FileStream(outputPath, FileMode.Create, FileAccess.Write)))
                using (PdfDocument pdfDoc = new PdfDocument(new PdfReader(pdfStream), writer))
                {
                    // Passing true builds an AcroForm entry when the template has none; every
                    // later GetField call must match a field name in the template exactly.
                    PdfAcroForm form = PdfAcroForm.GetAcroForm(pdfDoc, true);

                    form.GetField("Name").SetValue(character.CHarName);
                    // The "0.0" format always keeps one decimal place, so a height of 6 prints as
                    // "6.0ft" and a weight of 150 prints as "150.0lbs".
                    form.GetField("Height").SetValue(character.Height.ToString("0.0") + "ft");
                    form.GetField("Weight").SetValue(character.Weight.ToString("0.0") + "lbs");
                    form.GetField("Age").SetValue(character.Age.ToString());
                    form.GetField("Player Name").SetValue(character.PlayerName);
                    form.GetField("Species").SetValue(character.SpeciesName);
                    form.GetField("Skin Color").SetValue(character.Skin);
                    form.GetField("Hair Color").SetValue(character.Hair);
                    form.GetField("Eye Color").SetValue(character.Eye);

                    // The six attribute fields each take the dice text that GetDICE returns for
                    // one attribute type.
                    form.GetField("STR").SetValue(character.GetDICE(Skills.AttType.STR));
                    form.GetField("AGI").SetValue(character.GetDICE(Skills.AttType.AGI));
                    form.GetField("FOR").SetValue(character.GetDICE(Skills.AttType.FOR));
                    form.GetField("INT").SetValue(character.GetDICE(Skills.AttType.INT));
                    form.GetField("CNG").SetValue(character.GetDICE(Skills.AttType.CNG));
                    form.GetField("INS").SetValue(character.GetDICE(Skills.AttType.INS));

                    form.GetField("Background").SetValue(character.Background.BackgroundName);

                    // The point totals and combat values are written as plain integers with no
                    // unit or sign.
                    form.GetField("Magic Points").SetValue(character.MP.ToString());
                    form.GetField("Life Points").SetValue(character.LP.ToString());
                    form.GetField("Structure Points").SetValue(character.SP.ToString());
                    form.GetField("Attacks per Round").SetValue(character.AttPRnd.ToString());
                    form.GetField("Attack").SetValue(character.Attack.ToString());
                    form.GetField("Defense").SetValue(character.Defense.ToString());

                    // The three numbered persona fields receive religion, the Alighn value and
                    // persona, in that order.
                    form.GetField("Religion/Moral Code/Persona 1").SetValue(character.Religion);
                    form.GetField("Religion/Moral Code/Persona 2").SetValue(character.Alighn);
                    form.GetField("Religion/Moral Code/Persona 3").SetValue(character.Persona);



                    // maxLineLength is the widest a perk line may grow, in characters. The +3 in the loop
                    // below covers the " | " separator. For example, "Tough" (5) then "Quick" (5)
                    // gives 5 + 5 + 3 = 13, which is at most 35, so the line becomes "Tough |
                    // Quick".
                    int maxLineLength = 35, perkIndex = 0, freeLine = 0;
                    // lineText is shared by the perk, background-perk and species-perk loops, and
                    // each loop resets it before building a line.
                    string lineText = "";


                    // Each pass writes exactly one perk field, while perkIndex moves through
                    // character.Perks at its own pace because one line can hold several perks.
                    for (int i = 0; i < pdfperks.Length; i++)
                    {
                        lineText = "";

                        //at the start if there is no perk then just will exit the loop knowing that you need all empty perks
                        if (perkIndex >= character.Perks.Count)
                        {
                            // Lines left over after all perks are placed are blanked here; the
                            // background-perk loop below may then fill them.
                            form.GetField(pdfperks[i]).SetValue(lineText);

                            continue;
                        }
                        //setting the first perk
                        lineText = character.Perks[perkIndex].Name;

                        //seeing if the perk had a specification of some kind and if it does adding it after the perk name
                        if (character.Perks[perkIndex].EffTypes.Count > 0)
                        {
                            // Each specification is appended with a trailing comma, so a perk
                            // "Resistant" with types "Fire" and "Cold" becomes "Resistant Fire,
                            // Cold,".
                            foreach (string effType in character.Perks[perkIndex].EffTypes)
                            {
                                lineText = lineText + " " + effType + ",";
                            }
                        }

                        //setting up the perkIndex for the next perk being added if there is room for it
                        perkIndex++;

                        //adding perks till at the end of the list or the length is too long for the pdf field

                        while (perkIndex < character.Perks.Count && character.Perks[perkIndex].EffTypes.Count == 0 && (lineText.Length + character.Perks[perkIndex].Name.Length + 3) <= maxLineLength)
                        {
                            // Only perks without specifications join an existing line, and only
                            // when they fit. The first perk on a line is never length-checked, so
                            // a long name with specifications can exceed maxLineLength.
                            lineText = lineText + " | " + character.Perks[perkIndex].Name;
                            perkIndex++;
                        }

                        //setting the value in the pdf and going to the next
                        form.GetField(pdfperks[i]).SetValue(lineText);
                        // freeLine ends up one past the last field that received a perk. For
                        // example, if perks fill fields 0 to 2 then freeLine is 3, even though
                        // later passes blank fields 3 and up.
                        freeLine = i + 1;
                    }
                    //adding only the first few background perks after the rest of the perks have been allocated

                    for (int i = freeLine; i < pdfperks.Length; i++)
                    {

                            // Background perks start at freeLine and take one field each with no
                            // packing. With freeLine 3, field 3 gets BPerks[0], field 4 gets
                            // BPerks[1], and any background perks past the last field are dropped.
                            if (character.BPerks.Count > i - freeLine)
                            {
                                lineText = character.BPerks[i - freeLine].Name;
                                //seeing if the perk had a specification of some kind and if it does adding it after the perk name
                                if (character.BPerks[i - freeLine].EffTypes.Count > 0)
                                {
                                    foreach (string effType in character.BPerks[i - freeLine].EffTypes)
                                    {
                                        lineText = lineText + " " + effType + ",";
                                    }
                                }
                            // A field is written only when a background perk exists for it, so
                            // fields past the end of BPerks keep the empty value set by the first
                            // loop.
                            form.GetField(pdfperks[i]).SetValue(lineText);
                            }


                    }

                    //adding all flaws that have been selected
                    for (int i = 0; i < pdfflaws.Length; i++)
                    {
                        // Flaws map one per field; fields beyond the flaw count are not touched
                        // and keep whatever the template holds.
                        if (character.Flaws.Count > i)
                        {
                            form.GetField(pdfflaws[i]).SetValue(character.Flaws[i].Name);
                        }


                    }



                    // Species perks are packed into their own field array using the same rules as
                    // character perks, so the index restarts at zero.
                    perkIndex = 0;
                    for (int i = 0; i < pdfspecperks.Length; i++)
                    {
                        lineText = "";

                        //at the start if there is no perk then just will exit the loop knowing that you need all empty perks
                        if (perkIndex >= character.Species.Perks.Count)
                        {
                            // Unused species-perk fields are cleared explicitly; nothing writes to
                            // this field array afterward.
                            form.GetField(pdfspecperks[i]).SetValue(lineText);

                            continue;
                        }
                        //setting the first perk
                        lineText = character.Species.Perks[perkIndex].Name;

                        //seeing if the perk had a specification of some kind and if it does adding it after the perk name
                        if (character.Species.Perks[perkIndex].EffTypes.Count > 0)
                        {
                            foreach (string effType in character.Species.Perks[perkIndex].EffTypes)
                            {
                                lineText = lineText + " " + effType + ",";
                            }
                        }

                        //setting up the perkIndex for the next perk being added if there is room for it
                        perkIndex++;

                        //adding perks till at the end of the list or the length is too long for the pdf field

                        while (perkIndex < character.Species.Perks.Count && character.Species.Perks[perkIndex].EffTypes.Count == 0 && (lineText.Length + character.Species.Perks[perkIndex].Name.Length + 3) <= maxLineLength)
                        {
                            // Same joining rule as the character perks: a perk with no
                            // specifications joins the line with " | " only if it fits within
                            // maxLineLength.
                            lineText = lineText + " | " + character.Species.Perks[perkIndex].Name;
                            perkIndex++;
                        }

                        //setting the value in the pdf and going to the next
                        form.GetField(pdfspecperks[i]).SetValue(lineText);

                    }
                    //adding all species flaws

                    for (int i = 0; i < pdfspecflaws.Length; i++)
                    {
                        if (character.Species.Flaws.Count > i)
                        {
                            // Species flaws map one per field, and any extra fields keep their
                            // template values.
                            form.GetField(pdfspecflaws[i]).SetValue(character.Species.Flaws[i].Name);
                        }


                    }

                    // A "+" is always prefixed, so a value of 2 from GetFSR(0) shows as "+2".
                    form.GetField("Financial Stability").SetValue("+" + character.GetFSR(0));

                    // getting the Picture given

                    if (!character.NoPic)
                    {
                        // The character image is written to the temp file as PNG because the
                        // button field is given a file path rather than an image object.
                        using (FileStream tempFile = new FileStream(tempImagePath, FileMode.Create))
                        {
                            character.charImage.Save(tempFile, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        PdfFormField field = form.GetField("Player Image");
                        // The image is placed only if the "Player Image" field is a button field;
                        // any other field type leaves the picture off the sheet.
                        if (field is PdfButtonFormField buttonField)
                        {
                            buttonField.SetImage(tempImagePath);

                        }
                    }
                    /// adding in all the armor data 

                    //getting the three armor values 
                    Tuple<int, int, int> data;
                    // spLookup maps the torso SP to a (arms, legs, head) triple. Item1 fills both
                    // arms, Item2 both legs and Item3 the head, while the torso shows SP itself.
                    // When SP has no entry, these six fields are left unchanged.
                    if ((character.spLookup.TryGetValue(character.SP, out data) == true))
                    {
                        form.GetField("Head").SetValue(data.Item3.ToString());
                        form.GetField("Right Arm").SetValue(data.Item1.ToString());
                        form.GetField("Left Arm").SetValue(data.Item1.ToString());
                        form.GetField("Right Leg").SetValue(data.Item2.ToString());
                        form.GetField("Left Leg").SetValue(data.Item2.ToString());
                        form.GetField("Torso").SetValue(character.SP.ToString());
                    }

                    // The three armor piece names are joined as "helmet /torso /arms" into one
                    // field.
                    form.GetField("Armor Type").SetValue(character.helmet.Name + " /" + character.Torso.Name + " /" + character.Arms.Name);
                    form.GetField("Head S.P").SetValue(character.helmet.SP.ToString());
                    form.GetField("Head Rating").SetValue(character.helmet.RATING());
                    form.GetField("Head Slash").SetValue(character.helmet.Slash.ToString());
                    form.GetField("Head Pierce").SetValue(character.helmet.Pierce.ToString());
                    form.GetField("Head Bludgeon").SetValue(character.helmet.Bludg.ToString());
                    form.GetField("Head Magic").SetValue(character.helmet.MagEnergy.ToString());
                    ///////////
                    form.GetField("Torso S.P").SetValue(character.Torso.SP.ToString());
                    form.GetField("Torso Rating").SetValue(character.Torso.RATING());
                    form.GetField("Torso Slash").SetValue(character.Torso.Slash.ToString());
                    form.GetField("Torso Pierce").SetValue(character.Torso.Pierce.ToString());
                    form.GetField("Torso Bludgeon").SetValue(character.Torso.Bludg.ToString());
                    form.GetField("Torso Magic").SetValue(character.Torso.MagEnergy.ToString());
                    ///////////////
                    form.GetField("Arms/Legs S.P").SetValue(character.Arms.SP.ToString());
                    form.GetField("Arms/Legs Rating").SetValue(character.Arms.RATING());
                    form.GetField("Arms/Legs Slash").SetValue(character.Arms.Slash.ToString());
                    form.GetField("Arms/Legs Pierce").SetValue(character.Arms.Pierce.ToString());
                    form.GetField("Arms/Legs Bludgeon").SetValue(character.Arms.Bludg.ToString());
                    form.GetField("Arms/Legs Magic").SetValue(character.Arms.MagEnergy.ToString());

                    /// filling in other values
                    form.GetField("Base Intimidate").SetValue(character.Intimidate.ToString());
                    /// filling in other values
                    form.GetField("Base Persuade").SetValue(character.Persuade.ToString());

                    //gear
                    string gears = "Gear ";
                    // Gear numbering skips 9. After the eighth item gearnum becomes 9 and jumps to
                    // 10, so items fill Gear 1 to 8, then Gear 10 to 18. The loop stops after the
                    // seventeenth item, when gearnum reaches 19.
                    int gearnum = 1;
                    foreach (Gear gear in character.Equipment)
                    {
                        form.GetField(gears + gearnum.ToString()).SetValue(gear.Name);


                        gearnum++;
                        if (gearnum == 9)
                        {
                            gearnum++;
                        }
                        if (gearnum > 18)
                        {
                            break;
                        }
                    }


                    //skill data addition
                    string[] Abcs = ["a", "b", "c", "d", "e"];
                    string skill = "Skill ", special = "Specialization ", per = "% ";
                    // Primary skills go to "Skill n" and "% na". Each later secondary skill hangs
                    // under the most recent primary as "Specialization n-k" with percent field "%
                    // n" plus b, c, d or e for k from 1 to 4.
                    int nummain = 0, numspec = 1, maxmain = 12, maxspec = 4;



                    for (int i = 0; i < character.Skills.Count; i++)
                    {
                        if (character.Skills[i].skillType == Skills.SkillType.Primary)
                        {
                            // Each primary restarts the specialization counter, so every primary
                            // can hold up to four secondaries, and extra secondaries are skipped.
                            numspec = 1;
                            // The limit is checked before nummain is incremented, so a primary is
                            // still written when nummain is 12, becoming "Skill 13". Only the next
                            // primary ends the loop.
                            if (nummain > maxmain)
                            {
                                break;
                            }
                            nummain++;
                            form.GetField(skill + nummain.ToString()).SetValue(character.Skills[i].Name);
                            form.GetField(per + nummain.ToString() + Abcs[0]).SetValue(character.Skills[i].Percentage.ToString());
                        }
                        else if (character.Skills[i].skillType == Skills.SkillType.Secondary && numspec <= maxspec)
                        {
                            // For example, the second secondary after the third primary writes
                            // "Specialization 3-2" and "% 3c".
                            form.GetField(special + nummain.ToString() + "-" + numspec.ToString()).SetValue(character.Skills[i].Name);
                            form.GetField(per + nummain.ToString() + Abcs[numspec]).SetValue(character.Skills[i].Percentage.ToString());
                            numspec++;
                        }
                    }

                    //magic data 


                    string spellname = "Spell Name ", spellEffect = "Spell Effect ", spelldamage = "Spell Damage ", spellCost = "Spell Cost ", spellnotes = "Spell Notes ";
                    // bgcount records how many slots the background spells used, so ordinary
                    // spells continue numbering after them.
                    int bgcount = 0;

                    for (int i = 0; i < character.BMagics.Count; i++)//adds background spells
                    {
                        // Spell slots are 1-based, and each name carries its power grade, as in
                        // "Fireball -PG 2".
                        form.GetField(spellname + (i + 1).ToString()).SetValue(character.BMagics[i].Name + " -PG " + character.BMagics[i].PowerGrade);
                        form.GetField(spellEffect + (i + 1).ToString()).SetValue(character.BMagics[i].Effect);
                        form.GetField(spelldamage + (i + 1).ToString()).SetValue(character.BMagics[i].Damage);
                        form.GetField(spellCost + (i + 1).ToString()).SetValue(character.BMagics[i].SpellCost().ToString());
                        form.GetField(spellnotes + (i + 1).ToString()).SetValue(character.BMagics[i].Notes);
                        bgcount++;
                    }
                    // With 2 background spells and 3 ordinary spells, this loop runs i from 2 to
                    // 4. It writes slots 3 to 5 from Magics[0] to Magics[2].
                    for (int i = bgcount; i < (character.Magics.Count + bgcount); i++)//adds the rest of the spells
                    {
                        form.GetField(spellname + (i + 1).ToString()).SetValue(character.Magics[i - bgcount].Name + " -PG " + character.Magics[i - bgcount].PowerGrade);
                        form.GetField(spellEffect + (i + 1).ToString()).SetValue(character.Magics[i - bgcount].Effect);
                        form.GetField(spelldamage + (i + 1).ToString()).SetValue(character.Magics[i - bgcount].Damage);
                        form.GetField(spellCost + (i + 1).ToString()).SetValue(character.Magics[i - bgcount].SpellCost().ToString());
                        form.GetField(spellnotes + (i + 1).ToString()).SetValue(character.Magics[i - bgcount].Notes);


                    }

                    //element addition 
                    if (character.MagicElement != "None" && (character.Magics.Count + bgcount) > 0)
                    {
                        // The element is written only when it is not "None" and the character has
                        // at least one spell of either kind.
                        form.GetField("Element").SetValue(character.MagicElement);
                    }
                    //weapons//

                    for (int i = 0; i < character.weapons.Count; i++)
                    {
                        // Thrown instances are excluded here so that they reach the Thrown branch
                        // and get their own range instead of "Melee". Weapon slot numbers follow
                        // list positions, starting at 1.
                        if (character.weapons[i] is Melee melee and not Thrown)
                        {
                            form.GetField("Weapon " + (i + 1).ToString()).SetValue(melee.Name);
                            form.GetField("Range " + (i + 1).ToString()).SetValue("Melee");
                            form.GetField("Attack " + (i + 1).ToString()).SetValue(melee.Bonus.ToString());
                            form.GetField("Damage " + (i + 1).ToString()).SetValue(melee.DamageString());
                            form.GetField("Critical " + (i + 1).ToString()).SetValue(melee.Critical.ToString());
                            form.GetField("Damage Type " + (i + 1).ToString()).SetValue(melee.DamageTypes());
                            form.GetField("Ammunition " + (i + 1).ToString()).SetValue(melee.Description);

                        }
                        else if (character.weapons[i] is Ranged ranged)
                        {
                            form.GetField("Weapon " + (i + 1).ToString()).SetValue(ranged.Name);
                            form.GetField("Range " + (i + 1).ToString()).SetValue(ranged.Range.ToString());
                            // A ranged weapon shows attack, damage, critical, type and name from
                            // its first compatible ammunition, so CompatibleAmmo must hold at
                            // least one entry.
                            form.GetField("Attack " + (i + 1).ToString()).SetValue(ranged.CompatibleAmmo[0].Bonus.ToString());
                            form.GetField("Damage " + (i + 1).ToString()).SetValue(ranged.CompatibleAmmo[0].DamageString());
                            form.GetField("Critical " + (i + 1).ToString()).SetValue(ranged.CompatibleAmmo[0].Critical.ToString());
                            form.GetField("Damage Type " + (i + 1).ToString()).SetValue(ranged.CompatibleAmmo[0].Type.ToString());
                            form.GetField("Ammunition " + (i + 1).ToString()).SetValue(ranged.CompatibleAmmo[0].Name);


                        }
                        else if (character.weapons[i] is Thrown thrown)
                        {
                            form.GetField("Weapon " + (i + 1).ToString()).SetValue(thrown.Name);
                            form.GetField("Range " + (i + 1).ToString()).SetValue(thrown.Range.ToString());
                            form.GetField("Attack " + (i + 1).ToString()).SetValue(thrown.Bonus.ToString());
                            form.GetField("Damage " + (i + 1).ToString()).SetValue(thrown.DamageString());
                            form.GetField("Critical " + (i + 1).ToString()).SetValue(thrown.Critical.ToString());
                            form.GetField("Damage Type " + (i + 1).ToString()).SetValue(thrown.DamageTypes());
                            form.GetField("Ammunition " + (i + 1).ToString()).SetValue(thrown.Description);
                        }
                        else if (character.weapons[i] is Explosive explosive)
                        {
                            form.GetField("Weapon " + (i + 1).ToString()).SetValue(explosive.Name);
                            // Explosives report their throwing range in the range field.
                            form.GetField("Range " + (i + 1).ToString()).SetValue(explosive.ThrowRange.ToString());
                            form.GetField("Attack " + (i + 1).ToString()).SetValue(explosive.Bonus.ToString());
                            form.GetField("Damage " + (i + 1).ToString()).SetValue(explosive.DamageString());
                            form.GetField("Critical " + (i + 1).ToString()).SetValue(explosive.Critical.ToString());
                            form.GetField("Damage Type " + (i + 1).ToString()).SetValue(explosive.DamageTypes());
                            form.GetField("Ammunition " + (i + 1).ToString()).SetValue(explosive.Description);
                        }


                    }



                    /// ending the form editing and fixing 

                    pdfDoc.Close();
                    // The document has to be closed before the output is complete on disk; the
                    // memory stream is closed here and disposed again in finally.
                    pdfStream.Close();

                    // Clean up the temporary file
                    try
                    {
                        // File.Delete does not throw when the file is absent, so this also runs
                        // quietly for characters with no picture.
                        File.Delete(tempImagePath);
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine("Unable to delete temporary file: " + ex.Message);
                    }
                }
                // After the using blocks have released the output file, the method waits one
                // second before checking that the file exists and opening it.
                Thread.Sleep(1000);
                if (File.Exists(outputPath))
                {
                    try
                    {
                        // Attempt to open it with the default associated program
                        try
                        {
                            // UseShellExecute hands the path to the shell, which opens the PDF in
                            // the program associated with .pdf files.
                            Process.Start(new ProcessStartInfo(outputPath) { UseShellExecute = true });
                        }
                        catch
                        {
                            // If the shell launch throws, explorer is started with the quoted
                            // path, so paths containing spaces stay one argument.
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = "explorer",
                                Arguments = $"\"{outputPath}\"",
                                UseShellExecute = true
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Could not open the PDF file. Error: " + ex.Message);
                    }
                }
            }
            catch (IOException ex)
            {
                // An IOException anywhere in the export, such as an output file locked by a
                // viewer, is logged, and the method returns true.
                Console.WriteLine("File is in use by another application. Error: " + ex.Message);
                return true;

            }
            catch (Exception ex)
            {
                Console.WriteLine("Could not open the PDF file. Error: " + ex.Message);
                // Any other failure, including a form field missing from the template, is logged
                // here, and the method also returns true.
                return true;

            }
            finally
            {

                // The null check covers failures that occur before the stream is created.
                pdfStream?.Dispose();
            }
            // False is returned only when filling and writing finished without an exception; a
            // failure to open the finished file is logged but still ends here.
            return false;
        }


        public static void InitFutureRanged()
        {
            // Each weapon's ammunition is chosen by position in FutureAmmo, so reordering either
            // array changes the pairings. The first entry listed is the ammunition the character
            // sheet displays.
            FutureRanged[0].CompatibleAmmo = [FutureAmmo[0], FutureAmmo[1], FutureAmmo[2], FutureAmmo[3], FutureAmmo[4], FutureAmmo[5]];
            FutureRanged[1].CompatibleAmmo = [FutureAmmo[6], FutureAmmo[7], FutureAmmo[8]];
            FutureRanged[2].CompatibleAmmo = [FutureAmmo[9], FutureAmmo[10]];
            FutureRanged[3].CompatibleAmmo = [FutureAmmo[11], FutureAmmo[12]];
            FutureRanged[4].CompatibleAmmo = [FutureAmmo[13]];
            FutureRanged[5].CompatibleAmmo = [FutureAmmo[14]];
            FutureRanged[6].CompatibleAmmo = [FutureAmmo[15]];
            FutureRanged[7].CompatibleAmmo = [FutureAmmo[16]];
            FutureRanged[8].CompatibleAmmo = [FutureAmmo[17]];
            // Weapons 8 and 9 share the same ammunition entry, FutureAmmo[17].
            FutureRanged[9].CompatibleAmmo = [FutureAmmo[17]];
            FutureRanged[10].CompatibleAmmo = [FutureAmmo[18]];
            // Weapon 11 lists FutureAmmo[20] before [21], while weapon 12 takes [19], so the
            // indexes here do not follow weapon order.
            FutureRanged[11].CompatibleAmmo = [FutureAmmo[20], FutureAmmo[21]];
            FutureRanged[12].CompatibleAmmo = [FutureAmmo[19]];


        }
        public static void InitModernRanged()
        {//Pistols 
            // Entries are assigned by index into ModernAmmo, and the first entry in each list is
            // what the PDF export uses for attack, damage, critical and ammunition name.
            ModernRanged[0].CompatibleAmmo = [ModernAmmo[8], ModernAmmo[9]];
            // ModernAmmo[12] comes first here, so the sheet shows it for this weapon even though
            // [8] is also compatible.
            ModernRanged[1].CompatibleAmmo = [ModernAmmo[12], ModernAmmo[32], ModernAmmo[8], ModernAmmo[13]];
            ModernRanged[2].CompatibleAmmo = [ModernAmmo[27], ModernAmmo[28]];
            //shotguns 
            ModernRanged[3].CompatibleAmmo = [ModernAmmo[27], ModernAmmo[28], ModernAmmo[10], ModernAmmo[11], ModernAmmo[14], ModernAmmo[15], ModernAmmo[8], ModernAmmo[0], ModernAmmo[1]];
            ModernRanged[4].CompatibleAmmo = [ModernAmmo[27], ModernAmmo[28]];
            //smgs
            ModernRanged[5].CompatibleAmmo = [ModernAmmo[5], ModernAmmo[6], ModernAmmo[7]];
            ModernRanged[6].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3], ModernAmmo[5], ModernAmmo[6], ModernAmmo[7]];
            ModernRanged[7].CompatibleAmmo = [ModernAmmo[4]];

            //shotguns 
            ModernRanged[8].CompatibleAmmo = [ModernAmmo[12]];
            ModernRanged[9].CompatibleAmmo = [ModernAmmo[32], ModernAmmo[12], ModernAmmo[14], ModernAmmo[8], ModernAmmo[9]];
            ModernRanged[10].CompatibleAmmo = [ModernAmmo[12], ModernAmmo[14], ModernAmmo[8], ModernAmmo[9]];
            //Missile Launchers
            ModernRanged[11].CompatibleAmmo = [ModernAmmo[24], ModernAmmo[25]];
            //Puncture
            ModernRanged[12].CompatibleAmmo = [ModernAmmo[16], ModernAmmo[18], ModernAmmo[19]];
            //Rifles
            ModernRanged[13].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            // The rifle entries alternate between the pair [2] and [3] and the single [26], and
            // each weapon's first listed entry decides what its sheet row shows.
            ModernRanged[14].CompatibleAmmo = [ModernAmmo[26]];
            ModernRanged[15].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            ModernRanged[16].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            ModernRanged[17].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            ModernRanged[18].CompatibleAmmo = [ModernAmmo[26]];
            ModernRanged[19].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            ModernRanged[20].CompatibleAmmo = [ModernAmmo[26]];
            ModernRanged[21].CompatibleAmmo = [ModernAmmo[2], ModernAmmo[3]];
            ModernRanged[22].CompatibleAmmo = [ModernAmmo[26]];
            ModernRanged[23].CompatibleAmmo = [ModernAmmo[26]];
            ModernRanged[24].CompatibleAmmo = [ModernAmmo[5]];
            //Bows
            ModernRanged[25].CompatibleAmmo = [ModernAmmo[20], ModernAmmo[21]];
            ModernRanged[26].CompatibleAmmo = [ModernAmmo[6], ModernAmmo[7]];
            //Thrown
            ModernRanged[27].CompatibleAmmo = [ModernAmmo[31]];
        }
    }




}
