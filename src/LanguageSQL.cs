using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageSQL: Language
	{
		/// <summary>
		/// Plain English words that SQL uses too (and, or, not, is, as, on, by, set, end, when, in,
		/// all, left, like, then, ...) are left out of the keywords, so that prose does not score
		/// as SQL.
		/// </summary>
		public LanguageSQL()
		:
		base(
			"sql",
			"",
			false,
			0,
			"manyKeywords|few{}|few$",
			"select |from |where |join |insert into|create table|begin",
			""
		)
		{
			AddKeywordsSQL();
			AddKeywordsTSQL();
		}

public void AddKeywordsSQL()
{
    Add("select|from|where|join|inner|outer|group|order|having|insert|into|values|update|delete");
    Add("create|alter|drop|table|primary|foreign|references|constraint|unique|null|distinct|union");
    Add("exists|asc|desc|varchar|char|int|integer|bigint|smallint|decimal|numeric|float|datetime");
    Add("commit|rollback|grant|revoke|truncate");
}

public void AddKeywordsTSQL()
{
    Add("declare|begin|print|exec|execute|procedure|proc|tran|transaction|nvarchar|bit|nocount");
    Add("identity|raiserror|cursor|fetch|deallocate|@@rowcount|@@error|@@identity|@@fetch_status");
}
	}
}
