using UnityEngine;

/// <summary>
/// Wraps the native message box so only one alert is pending at a time; the stored callback doubles
/// as the "alert open" flag.
/// </summary>
public class AMAlerts
{
	// Setting up the delegate
	public delegate void DeferredResultDelegate(int value);

	// Storing the callback function
	static DeferredResultDelegate clickedButtonAtIndexCallback;

	// parameters
	// title: the title of the alert to show
	// text: the text for the alert
	// buttons: the list of buttons that will be displayed in the alert
	// callback: delegate function to call when a button is clicked.  The function
	// 			 will have a single parameter which will be the index of the button
	// 			 in the buttons array that was clicked


	public static SHOW_ERROR Show(string title, string text, string[] buttons, DeferredResultDelegate callback)
	{
		if (callback == null) // No callback func provided, return error
		{
			return SHOW_ERROR.NO_CALLBACK;
		}
		// A second Show while an alert is open is refused rather than queued, so the first
		// caller's callback is never overwritten.
		if (clickedButtonAtIndexCallback != null) // Callback already exists, previous alert has not been closed
		{
			return SHOW_ERROR.PREVIOUS_PROCESSING;

		} 
		else 
		{
			clickedButtonAtIndexCallback = callback;
			NativeDialogs.Instance.ShowMessageBox(title, text, buttons, delegate(string button)
			{
				// The native dialog reports the button by its label, so the index is recovered by
				// text match; with duplicate labels the first match wins, and no match gives -1.
				int buttonIndex = -1;
				for(int i=0; i<buttons.Length; i++)
				{
					if(buttons[i] == button)
					{
						buttonIndex = i;
						break;
					}
				}
				ClickedButtonAtIndex(buttonIndex);
			});
			// OK is returned as soon as the dialog is requested; the button press arrives later
			// through the callback.
			return SHOW_ERROR.OK;
		}
	}
	
	
	// This is called when a button on the native alert is pressed
	// buttonIndex: the index of the button that was pressed, or -1 if it was not found
	private static void ClickedButtonAtIndex(int buttonIndex)
	{
		// Cleared before the callback runs, so the callback may show the next alert and a throwing
		// callback does not block every later one.
		DeferredResultDelegate callback = clickedButtonAtIndexCallback;
		clickedButtonAtIndexCallback = null;
		if(callback != null)
		{
			callback(buttonIndex);
		}
	}

}
