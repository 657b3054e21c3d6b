namespace Facebook.Unity.Example
{
    using UnityEngine;

    /// <summary>
    /// Base of the example menus: OnGUI draws the menu's GetGui, with the status line under it.
    /// A result received from Facebook is shown in Status and added to the LogView.
    /// </summary>
    internal abstract class MenuBase : MonoBehaviour
    {
        public string Status { get; set; }

        protected abstract void GetGui();

        protected void OnGUI()
        {
            this.GetGui();
            GUILayout.Label(this.Status);
        }

        protected bool Button(string label)
        {
            return GUILayout.Button(label);
        }

        protected void LabelAndTextField(string label, ref string text)
        {
            GUILayout.Label(label);
            text = GUILayout.TextField(text);
        }

        protected void HandleResult(IResult result)
        {
            if (result == null)
            {
                this.Status = "Null Response";
            }
            else if (!string.IsNullOrEmpty(result.Error))
            {
                this.Status = "Error Response: " + result.Error;
            }
            else if (result.Cancelled)
            {
                this.Status = "Cancelled Response: " + result.RawResult;
            }
            else
            {
                this.Status = "Success Response: " + result.RawResult;
            }

            LogView.AddLog(this.Status);
        }
    }
}
