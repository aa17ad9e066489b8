namespace BendingDetailsScheduleProperties { public class BendingDetailCustomFieldProperties : Autodesk.Revit.DB.ICustomFieldProperties {} }
