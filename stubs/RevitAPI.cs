// Stand-in for the Revit API of the CAD host, which no registry serves: it only declares the
// namespaces that src/DrarazoOperation.cs imports, since no type of theirs is used. Compiled into
// the library, because an empty namespace exists only inside its own compilation.

namespace Autodesk.Revit.DB
{
}

namespace Autodesk.Revit.DB.Architecture
{
}

namespace Autodesk.Revit.DB.Structure
{
}

namespace Autodesk.Revit.DB.Mechanical
{
}

namespace Autodesk.Revit.ApplicationServices
{
}

namespace Autodesk.Revit.Attributes
{
}

namespace Autodesk.Revit.UI
{
}
