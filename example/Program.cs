using System;
using System.Linq;

/// <summary>
/// Does a screen's part: reads one entry of a table of ChineseConfig in one language, fills its
/// slots with the values given and prints the line.
/// </summary>
public class Program
{
    /// <summary>
    /// Arguments: language table entry [slot values...].
    /// </summary>
    static public void Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.WriteLine("usage: language table entry [slot values...]");
            return;
        }
        object value = typeof(ChineseConfig).GetField(args[1]).GetValue(null);
        string[] row = value is string[][] table ? table[int.Parse(args[0])] : (string[])value;
        Console.WriteLine(string.Format(row[int.Parse(args[2])], args.Skip(3).ToArray()));
    }
}
