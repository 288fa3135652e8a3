using System;
using System.IO;
using LPCodeRecognizer;

namespace LPCoder
{
	public class Program
	{
		/// <summary>
		/// No arguments: version and languages. "-untab FILE", "-html FILE": the converted file.
		/// "[-log] FILE...": the language of each file, with the scoring log after -log.
		/// </summary>
		public static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("LPCodeRecognizer " + LPCodeRecognizer.LPCodeRecognizer.Version);
				Console.WriteLine(Language.LanguageNames);
				return;
			}
			if (args[0] == "-untab")
			{
				Console.Write(Untabber.ReduceLeftTabs(File.ReadAllText(args[1])));
				return;
			}
			if (args[0] == "-html")
			{
				Console.WriteLine(HtmlConverter.ToHtmlDocument(File.ReadAllText(args[1])));
				return;
			}
			int first = 0;
			if (args[0] == "-log")
			{
				LPCodeRecognizer.LPCodeRecognizer.Logger = Language.Logger = Untabber.Logger = HtmlConverter.Logger = Console.WriteLine;
				first = 1;
			}
			Language.CreateAllLanguages();
			for (int i = first; i < args.Length; i++)
			{
				int trust;
				string text = Untabber.ReduceLeftTabs(File.ReadAllText(args[i]));
				Language lang = LPCodeRecognizer.LPCodeRecognizer.Recognize(text, Language.AllLanguages, out trust);
				if (lang == null)
					Console.WriteLine(args[i] + ": unknown");
				else
					Console.WriteLine(args[i] + ": " + lang.Name + " (" + trust + "% trust)");
			}
		}
	}
}
