/*
 * Prints each Dummy example entry, joining int arrays with commas, then writes a line to an
 * in-memory stream and prints it back.
 */
using System;
using System.Collections.Generic;
using LansaNor.NET.Extensions.IO;

foreach (KeyValuePair<string, object> entry in new Dummy().GetExample())
{
    object value = entry.Value is int[] values ? string.Join(",", values) : entry.Value;
    Console.WriteLine(entry.Key + ": " + value);
}

XtMemoryStream stream = new XtMemoryStream();
stream.WriteLine("Hallo Welt!");
Console.Write(stream.ReadContentAsString());
