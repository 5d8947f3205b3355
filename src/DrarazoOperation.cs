using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using DrarazoCLI;
using DrarazoCLI.Native;

class DrarazoOperation
{
    DrarazoCLI.DrarazoWndCLI oform = null;
    DrarazoCLI.CDrarazoApiCLI drarazoApi = null;
    private static DrarazoOperation instance = null;
	private DrarazoOperation()
	{
       oform = new DrarazoWndCLI();
       // Copies the static g_drarazoCli as it is now; if it is still null, drarazoApi stays null for
       // this instance's lifetime.
       drarazoApi = DrarazoWndCLI.g_drarazoCli;
	}

	public static DrarazoOperation GetInstance()
	{
        // Unsynchronized check, so two threads can each build an instance.
        if (instance == null)
		{
			instance = new DrarazoOperation();
		}
        
		return instance;
	}
}
