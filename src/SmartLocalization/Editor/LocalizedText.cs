using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

namespace SmartLocalization.Editor
{
	/// <summary>
	/// An easy to attach component that changes the 
	/// assosciated text component to the proper value and 
	/// is able to change the text when the language changes
	/// at runtime.
	/// </summary>
	[RequireComponent (typeof(Text))]
	public class LocalizedText : MonoBehaviour
	{
		private Text textObject;
		
		/// <summary>
		/// The localized key that is used to lookup the text value in the language resources.
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";
		
		/// <summary>
		/// Caches component and subscribes to language change event in language manager.
		/// When language is stopped, undos subscription to ensure no memory leaks are present.
		/// </summary>
		
		// Use this for initialization
		void Start ()
		{
			textObject = GetComponent<Text> ();
			LanguageManager languageManager = LanguageManager.Instance;
			// Subscribing before the first manual call means that a language change fired from
			// here on also reaches this text.
			languageManager.OnChangeLanguage += OnChangeLanguage;
			// Fills the text at once; otherwise it keeps its editor value until the first language
			// change.
			OnChangeLanguage (languageManager);
		}
		
		void OnDestroy ()
		{
			// Checks HasInstance rather than touching Instance, so unsubscribing during teardown
			// does not reach for a manager that is already gone.
			if (LanguageManager.HasInstance) {
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
			}
		}
		
		/// <summary>
		/// When the language of the system changes, this function is called to update
		/// the text component associated with this component.
		/// </summary>
		/// <param name='languageManager'>
		/// Instance of the LanguageManager sending the callback.
		/// </param>
		void OnChangeLanguage (LanguageManager languageManager)
		{
			textObject.text = LanguageManager.Instance.GetTextValue (localizedKey);
		}
	}
}
