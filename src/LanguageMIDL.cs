/*
 * Defines a recognizer for MIDL interface definitions by passing the language name, scoring
 * setting and check string to the Language base constructor, then feeding keyword lists to the
 * inherited Add method. The keywords are registered only after the base constructor has run,
 * through AddKeywordsMIDL. Keywords are given as '|'-separated strings spread over many Add calls,
 * in the same form the checks string uses.
 */
using System;
using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageMIDL: Language
	{
		/// <summary>
		/// Checks ask for few words starting with '$', '<' or '@'; LhsRecognize 1 costs points for
		/// each line-start word that is not a keyword.
		/// </summary>
		public LanguageMIDL()
		:
		base(
			"midl",
			"",
			false,
			1,
			"few$start|few<start|few@start",
			"",
			""
		)
		{
			AddKeywordsMIDL();
		}

/// <summary>
/// The lists mix MIDL attribute names, base type names and RPC protocol sequence names such as
/// ncacn_ip_tcp and ncadg_ip_udp, so each reaches Add in the same form.
/// </summary>
public void AddKeywordsMIDL()
{
    Add(
"aggregatable|helpstringdll|notify|allocate|hidden|notify_flag"
);
    Add(
"appobject|hyper|object|arrays|id|odl|async|idempotent|oleautomation|async_uuid"
);
    Add(
"ignore|optimize|auto_handle|iid_is|optional|bindable|immediatebind|out|Boolean"
);
    Add("implicit_handle|out_of_line|broadcast|import|partial_ignore|byte|importlib");
    Add("pipe|byte_count|in|pointer_default|call_as|include|pragma|callback|in_line");
    Add(
"propget|char|int|propput|coclass|__int3264|propputref|code|__int64|proxy"
);
    Add(
"comm_status|interface|ptr|const|last_is|public|context_handle|lcid|range"
);
    Add(
"context_handle_noserialize|length_is|readonly|context_handle_serialize|library|ref"
);
    Add(
"control|licensed|represent_as|cpp_quote|local|requestedit|custom|long|restricted"
);
    Add(
"decode|max_is|retval|default|maybe|shape|defaultbind|message|short|defaultcollelem"
);
    // The entry "midl_pragma warning" holds a space inside one '|' item, unlike every other entry
    // in these lists.
    Add(
"midl_pragma warning|signed|defaultvalue|midl_user_allocate|size_is|defaultvtable"
);
    Add(
"midl_user_free|small|dispinterface|min_is|source|displaybind|module|strict_context_handle"
);
    Add(
"dllname|ms_union|string|double|ncacn_at_dsp|struct|dual|ncacn_dnet_nsp|switch"
);
    Add(
"enable_allocate|ncacn_http|switch_is|encode|ncacn_ip_tcp|switch_type|endpoint"
);
    Add(
"ncacn_nb_ipx|transmit_as|entry|ncacn_nb_nb|typedef|enum|ncacn_nb_tcp|union"
);
    Add(
"error_status_t|ncacn_np|uidefault|explicit_handle|ncacn_spx|unique|fault_status"
);
    Add(
"ncacn_vns_spp|unsigned|first_is|ncadg_ip_udp|user_marshal|float|ncadg_ipx|usesgetlasterror"
);
    Add(

"force_allocate|ncadg_mq|uuid|handle|ncalrpc|v1_enum|handle_t|nocode|vararg|helpcontext"
);
    Add(
"nonbrowsable|version|helpfile|noncreatable|void|helpstring|nonextensible|wchar_t"
);
    Add(
"helpstringcontext|wire_marshal"
);
}
	}
}
