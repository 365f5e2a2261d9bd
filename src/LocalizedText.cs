/// <summary>
/// Holds one string per language in the order English, German, French, Spanish, Italian, Russian,
/// Chinese, Korean, Japanese and a second Chinese. The shorter constructors chain to the full one:
/// nine arguments copy Chinese into the last slot, six fill the Asian slots with English, one
/// repeats everywhere, and none uses a placeholder.
/// </summary>
public class LocalizedText
{										
	public string[] values;
	
	public LocalizedText(
		string english, 
		string german,
		string french, 
		string spanish, 
		string italian, 
		string russian, 
		string chinese, 
		string korean, 
		string japanese,
		string chinese_2
		)
	{
		values = new string[]{english, german, french, spanish, italian, russian, chinese, korean, japanese, chinese_2};
	}
	
	public LocalizedText(
		string english, 
		string german,
		string french, 
		string spanish, 
		string italian, 
		string russian, 
		string chinese, 
		string korean, 
		string japanese
		) : this(english, german, french, spanish, italian, russian, chinese, korean, japanese, chinese)
	{
	}
	
	public LocalizedText(
		string english, 
		string german,
		string french, 
		string spanish, 
		string italian, 
		string russian
		) : this(english, german, french, spanish, italian, russian, english, english, english)
	{
	}

	public LocalizedText(string value) : this(value, value, value, value, value, value)
	{
	}

	public LocalizedText() : this("ЗаполниТекст")
	{
	}
}
