/*
 * Registers "vb" for VB, VB.NET and VBScript, passing 1 as LhsRecognize and then adding three
 * keyword lists to the one instance. Unlike the C family, the lists keep In, Is and Of.
 */
using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageGroupVB: Language
	{
		/// <summary>
		/// LhsRecognize 1: every word a line starts with that is no keyword here costs points, so
		/// the lists hold the words VB lines start with.
		/// </summary>
		public LanguageGroupVB()
		:
		base(
			"vb",
			"VB/VB.NET/VBScript",
			false,
			1,
			"few;|few{}|many.",
			"end if|end sub|end function|byval|dim ",
			""
		)
		{
			AddKeywordsVB();
			AddKeywordsVBNET();
			AddKeywordsVBScript();
		}

public void AddKeywordsVB()
{
    // Public, Private and End, the first words the recognizer logs for a VB class in the tests,
    // are all in these lists, so such lines cost no points under LhsRecognize 1.
    Add("And|As|Boolean|ByRef|Byte|ByVal|Call|Case|Const|Currency|Date|Declare|Dim|Do|Double|Each");
    Add("Else|ElseIf|End|Enum|Erase|Error|Exit|False|For|Friend|Function|Get|GoSub|GoTo|If|In|Integer");
    Add("Is|Let|Lib|Like|Long|Loop|Me|Mod|New|Next|Not|Nothing|Object|On|Option|Optional|Or|Private");
    Add("Property|Public|RaiseEvent|ReDim|Resume|Return|Select|Set|Single|Static|Step|Stop|String");
    Add("Sub|Then|To|True|Type|Until|Variant|Wend|While|With|WithEvents|Xor|Explicit|MsgBox");
}

public void AddKeywordsVBNET()
{
    Add("AddHandler|AddressOf|Alias|AndAlso|Catch|CBool|CByte|CChar|CDate|CDbl|CDec|Char|CInt|Class");
    Add("CLng|CObj|Continue|CShort|CSng|CStr|CType|Decimal|Default|Delegate|DirectCast|Event|Finally");
    Add("Global|Handles|Implements|Imports|Inherits|Interface|IsNot|Module|MustInherit|MustOverride");
    Add("MyBase|MyClass|Namespace|Narrowing|NotInheritable|NotOverridable|Of|Operator|OrElse|Overloads");
    Add("Overridable|Overrides|ParamArray|Partial|Protected|ReadOnly|RemoveHandler|Shadows|Shared");
    Add("Short|Structure|SyncLock|Throw|Try|TryCast|TypeOf|Using|When|Widening|WriteOnly");
    Add("Console.WriteLine");
}

public void AddKeywordsVBScript()
{
    // Object members such as Response.Write go in as whole dotted entries, like Console.WriteLine
    // in the VB.NET list.
    Add("CreateObject|Server.CreateObject|Response.Write|WScript.Echo|WScript.CreateObject|Randomize");
}
	}
}
