using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One entry of a level's "Diseases/N" file, its fields split on '|': name, intro, diagnosis text
/// (treatmentInfo), graph text, then one field per treatment.
/// </summary>
public class Disease
{
    public string name, intro, treatmentInfo, graphText;
    public List<string> treatments = new List<string>();

    public Disease(string entry)
    {
        string[] fields = entry.Split('|').Select(x => x.Trim()).ToArray();
        name = fields[0];
        intro = fields.Length > 1 ? fields[1] : string.Empty;
        treatmentInfo = fields.Length > 2 ? fields[2] : string.Empty;
        graphText = fields.Length > 3 ? fields[3] : string.Empty;
        treatments.AddRange(fields.Skip(4).Where(x => x.Length > 0));
    }
}
