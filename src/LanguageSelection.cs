using UnityEngine;

/// <summary>
/// Language selection popup list, should be placed on the same object as UIPopupList.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		// The value is set before OnChange is registered, so the initial selection does not
		// reassign the language. If knownLanguages is null, the existing items stay.
		mList = GetComponent<UIPopupList>();

		// Sanity check
		if (Localization.knownLanguages != null)
		{
			// Clear the list
			mList.items.Clear();

			// Add all known languages
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
			mList.items.Add(Localization.knownLanguages[i]);

			// Automatically select the currently active language
			mList.value = Localization.language;
		}

		// Notify the list when the selection changes
		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// UIPopupList.current is the list firing this change and is only valid during the callback.
	/// </summary>
	void OnChange ()
	{
		// Set the active language
		Localization.language = UIPopupList.current.value;
	}
}
