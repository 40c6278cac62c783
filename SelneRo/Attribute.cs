/*
 * Holds one character-sheet row: a label and three free text cells, which Character fills with
 * species and background figures or leaves empty.
 */
namespace SelneRo;

public class Attribute
{
    public Attribute(string attributeName, string attributeValue1, string attributeValue2, string attributeValue3)
    {
        AttributeName = attributeName;
        AttributeValue1 = attributeValue1;
        AttributeValue2 = attributeValue2;
        AttributeValue3 = attributeValue3;
    }

    public string AttributeName { get; set; }
    public string AttributeValue1 { get; set; }
    public string AttributeValue2 { get; set; }
    public string AttributeValue3 { get; set; }
}
