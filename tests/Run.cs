using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is global, as the engine is: one run at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the example, as its command line gives it, and what it printed.</summary>
public class Run
{
    public readonly List<string> Lines = new List<string>();

    public Run(params string[] args) { Example.Program.Run(args, Lines.Add); }

    /// <summary>The printed lines holding all of these words.</summary>
    public IEnumerable<string> With(params string[] words) { return Lines.Where(l => words.All(l.Contains)); }
    public bool Has(params string[] words) { return With(words).Any(); }
    /// <summary>The time of the first line holding these words, or -1.</summary>
    public float At(params string[] words)
    {
        string line = With(words).FirstOrDefault();
        return line == null || line.StartsWith("object") ? -1 : float.Parse(line.Substring(0, 7), System.Globalization.CultureInfo.InvariantCulture);
    }
    public static GameObject Object(string name) { return Engine.Find(name); }
}
