// Stand-in for the host's ICustomFieldServer.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public interface ICustomFieldServer : ExternalService.IExternalServer
    {
        CustomFieldInformation GetCustomFieldInformation();
        void InitializeCustomFieldData(ScheduleField scheduleField);
        CustomFieldNecessaryData GetCustomFieldNecessaryData(ScheduleField scheduleField);
        ICustomFieldProperties GetCustomFieldProperties(ScheduleField scheduleField);
        void SetCustomFieldProperties(ICustomFieldProperties customFieldProperties, ScheduleField scheduleField);
        string ValidateCustomFieldProperties(ICustomFieldProperties customFieldProperties, ScheduleField scheduleField);
        IList<CustomFieldValue> GetCustomFieldValue(IList<CustomFieldOneRowData> rowsData, ScheduleField scheduleField);
        IList<CustomFieldGraphics> GetCustomFieldGraphics(IList<CustomFieldOneRowData> rowsData, ScheduleField scheduleField);
    }
}
