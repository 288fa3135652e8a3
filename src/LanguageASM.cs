using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageASM: Language
	{
		/// <summary>
		/// LhsRecognize 0 turns off the line-start word penalty; checks ask for more keywords
		/// than 0.4 per line and commas on over 15% of lines.
		/// </summary>
		public LanguageASM()
		:
		base(
			"asm",
			"",
			false,
			0,
			"manyKeywords|many,",
			"",
			""
		)
		{
			AddKeywordsASM();
		}

/// <summary>
/// Mixes mnemonics, registers and size words like dword and ptr.
/// </summary>
public void AddKeywordsASM()
{
    Add(
"add|cmp|sub|shl|inc|ja|jmp|mov|nop|pop|ret|push|call|dword|short|byte|over"
);
    Add(
"ptr|test|jnz|lea|or|xor|dec|eax|ecx|edi|ds|esi"
);
}
	}
}
