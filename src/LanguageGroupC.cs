/*
 * Registers one language named "cs" for C#, C, C++, Java and JavaScript: the constructor passes
 * the patterns to the base class and then merges five keyword lists into this single instance. The
 * description string shows in brackets after the name in the language list Main prints with no
 * arguments.
 */
using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageGroupC: Language
	{
		/// <summary>
		/// One language for the C family: case-sensitive, with semicolons and braces on many lines.
		/// in, is, as and of are left out: in code they follow '(' or '=', where no more words are
		/// read, and in prose they are everywhere.
		/// </summary>
		public LanguageGroupC()
		:
		base(
			"cs",
			"C#/C++/C/Java/JavaScript",
			true,
			0,
			"many;|many{}|few:",
			"//|/*|++|!=|==|&&|->|::",
			""
		)
		{
			// All five lists feed one keyword set, so a word from any of these languages counts
			// for "cs"; words such as break, class and this are in more than one list.
			AddKeywordsCS();
			AddKeywordsC();
			AddKeywordsCPP();
			AddKeywordsJava();
			AddKeywordsJavaScript();
		}

public void AddKeywordsCS()
{
    Add("abstract|base|bool|break|byte|case|catch|char|checked|class|const|continue|decimal");
    Add("default|delegate|do|double|else|enum|event|explicit|extern|false|finally|fixed|float|for");
    Add("foreach|goto|if|implicit|int|interface|internal|lock|long|namespace|new|null");
    Add("operator|out|override|params|private|protected|public|readonly|ref|return|sbyte|sealed");
    Add("short|sizeof|stackalloc|static|string|struct|switch|this|throw|true|try|typeof|uint|ulong");
    Add("unchecked|unsafe|ushort|using|virtual|void|volatile|while|var|get|set|value|partial");
    // Entries may hold '#' or '.', as #region and Console.WriteLine do; each is passed as one
    // entry between the '|' separators.
    Add("async|await|yield|#region|#endregion|Console.WriteLine");
}

public void AddKeywordsC()
{
    Add("auto|break|case|char|const|continue|default|do|double|else|enum|extern|float|for|goto|if");
    Add("int|long|register|return|short|signed|sizeof|static|struct|switch|typedef|union|unsigned");
    // NULL here and null in the C# and JavaScript lists are separate entries; the summary calls
    // this group case-sensitive.
    Add("void|volatile|while|NULL|#include|#define|#undef|#if|#ifdef|#ifndef|#else|#elif|#endif");
    Add("#pragma|printf|malloc|free");
}

public void AddKeywordsCPP()
{
    Add("bool|catch|class|const_cast|delete|dynamic_cast|explicit|false|friend|inline|mutable");
    Add("namespace|new|nullptr|operator|private|protected|public|reinterpret_cast|static_cast");
    Add("template|this|throw|true|try|typename|using|virtual|std");
}

public void AddKeywordsJava()
{
    Add("abstract|boolean|byte|extends|final|finally|implements|import|instanceof|native|package");
    Add("synchronized|super|throws|transient|String|System.out.println");
}

public void AddKeywordsJavaScript()
{
    Add("function|var|let|const|typeof|instanceof|undefined|null|this|new|return|export|import");
    Add("document|window|console.log|prototype|async|await|yield");
}
	}
}
