/*
 * Runs an action while a 50 ms Windows Forms timer closes any message box or modal form that is
 * open, recording the box's text or the form's type name so a test can assert which dialogs
 * appeared. Such a timer only ticks while messages are pumped, which a modal dialog's own loop and
 * the final DoEvents call both do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IXNEBEX.Tests
{
	static class StrayDialogs
	{
		// runs the action; every message box or dialog it opens is closed again and reported
		public static List<string> Run(Action action)
		{
			List<string> opened = new List<string>();
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					{
						if (f.GetType().Name == "MessageBoxForm")
						{
							opened.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
							f.Close();
						}
						else if (f.Modal)
						{
							opened.Add(f.GetType().Name);
							f.Close();
						}
					}
				};
				timer.Start();
				action();
				Application.DoEvents();
			}
			return opened;
		}
	}
}
