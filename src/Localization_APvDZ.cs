/*
 * Works out the game language on first read and caches it in a static field, where UNKNOWN means
 * not chosen yet.
 */
using UnityEngine; 

public class Localization_APvDZ
{
	static LANGUAGE _language = LANGUAGE.UNKNOWN;
	public static LANGUAGE language
	{
		get
		{
			if(_language == LANGUAGE.UNKNOWN)
			{
				// VK and ODNO are fixed to Russian and MM to English, and the system language is
				// never checked for them.
				if(APvDZ_Platform.current == PLATFORM.VK || APvDZ_Platform.current == PLATFORM.ODNO)
				{
					_language = LANGUAGE.RUSSIAN;
				}
				else if(APvDZ_Platform.current == PLATFORM.MM)
				{
					_language = LANGUAGE.ENGLISH;
				}
				else
				{
					_language = LANGUAGE.ENGLISH;
					if(APvDZ_Platform.current == PLATFORM.AMAZON 
					   || APvDZ_Platform.current == PLATFORM.YANDEX
					   || APvDZ_Platform.current == PLATFORM.UCOZ
					   )
					{
						_language = LANGUAGE.RUSSIAN;
					}
					
					// On the other platforms the system language overrides the platform default;
					// AMAZON with German gives German. Unlisted languages keep the default.
					switch(Application.systemLanguage)
					{
					case SystemLanguage.German:		_language = LANGUAGE.GERMAN;	break;
					case SystemLanguage.French:		_language = LANGUAGE.FRENCH;	break;	
					case SystemLanguage.Spanish:	_language = LANGUAGE.SPANISH;	break;
					case SystemLanguage.Italian:	_language = LANGUAGE.ITALIAN;	break;
					case SystemLanguage.Russian:	_language = LANGUAGE.RUSSIAN;	break;
					case SystemLanguage.Ukrainian:	_language = LANGUAGE.RUSSIAN;	break;
					case SystemLanguage.Belarusian:	_language = LANGUAGE.RUSSIAN;	break;
					case SystemLanguage.Chinese:	_language = LANGUAGE.CHINESE_2;	break;	
					case SystemLanguage.Korean:		_language = LANGUAGE.KOREAN;	break;	
					case SystemLanguage.Japanese:	_language = LANGUAGE.JAPANESE;	break;	
					}
				}
				
				Debug.Log(Application.systemLanguage + " > " + _language);
			}
			
			return _language;
		}
	}
}
