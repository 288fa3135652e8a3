using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageASM: Language
	{
		/// <summary>
		/// Unlike MIDL, passes 0 as the fourth argument and hints "manyKeywords|many,".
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
