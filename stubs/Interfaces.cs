// Stand-in for the host program's GUI interfaces: the host's own assembly cannot be had.
using System.Windows.Forms;

namespace torneTec.EIF.GUI.Definitions.Interfaces
{
    /// <summary>
    /// A page that the host's wizard shows as one of its steps.
    /// </summary>
    public interface IFWizChildControls
    {
        void GetControls(out Control[] controls, out object[] defValues);

        string GetStepName(string text);

        bool? GetValidatedParams(out object pageParams, out Control invalidCtrl, bool showMessages);

        string GetHelpID();
    }

    /// <summary>
    /// The host's GUI configuration.
    /// </summary>
    public interface IFGUILibrary
    {
        string GetProjectFolder();
    }
}
