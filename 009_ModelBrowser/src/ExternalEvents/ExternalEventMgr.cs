/*
 * Queues collaboration steps as external events, so that the host calls each step's Execute later
 * in its API context. Enabling worksharing does not save anything itself: it raises a second event
 * of type SaveProjectToA360 with the same parameters, and that event does the upload. Every other
 * task type saves the document as a cloud model. The parameters are read by position, as document,
 * model name and project. Each event created, including those raised from inside Execute, is kept
 * until RemoveAllEvents disposes it.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Collaborate.Interface;
using Autodesk.Revit.UI;
using ModelBrowser.WorksharingUI;

namespace ModelBrowser.ExternalEvents
{
    /// <summary>
    /// Runs the collaboration steps in the host's API context, one external event per step: enabling
    /// worksharing (then the upload follows) and saving the model to the cloud project. The parameters
    /// are the document, the model name, the project and whether this is the collaborate workflow.
    /// </summary>
    public class ExternalEventMgr
    {
        private readonly List<ExternalEvent> m_events = new List<ExternalEvent>();

        public void Raise(ExternalEventTaskType taskType, object[] eventParams)
        {
            ExternalEvent externalEvent = ExternalEvent.Create(new CollaborationStep(this, taskType, eventParams));
            m_events.Add(externalEvent);
            // Raise only queues the event; Execute runs when the host next grants API access.
            externalEvent.Raise();
        }

        public void RemoveAllEvents()
        {
            foreach (ExternalEvent externalEvent in m_events)
            {
                externalEvent.Dispose();
            }

            // Clearing after disposal keeps the list from holding disposed events.
            m_events.Clear();
        }

        private class CollaborationStep : IExternalEventHandler
        {
            private readonly ExternalEventMgr m_mgr;
            private readonly ExternalEventTaskType m_taskType;
            private readonly object[] m_params;

            internal CollaborationStep(ExternalEventMgr mgr, ExternalEventTaskType taskType, object[] eventParams)
            {
                m_mgr = mgr;
                m_taskType = taskType;
                m_params = eventParams;
            }

            public void Execute(UIApplication app)
            {
                Document doc = (Document)m_params[0];
                string modelName = (string)m_params[1];
                IProject project = (IProject)m_params[2];
                try
                {
                    if (m_taskType == ExternalEventTaskType.StartWorksharingAndCreateWorksets)
                    {
                        doc.EnableWorksharing(CollaborateUIRes.worksetNameGridLevel, CollaborateUIRes.worksetName);
                        JournalUtils.JournalInitializationStatus(GetName(), CollaborateUIRes.CollaborateEnabledWorksharing);
                        // The save is chained as its own event and gets the same parameter array.
                        m_mgr.Raise(ExternalEventTaskType.SaveProjectToA360, m_params);
                        return;
                    }

                    // The first external service of the project supplies the hub and folder ids
                    // for the save.
                    IExternalService service = project.ExternalServices[0];
                    doc.SaveAsCloudModel((string)service.Data[Constants.ExternalServicesHubId], service.Id,
                        (string)service.Data[Constants.ExternalServicesFolderId], modelName);
                    JournalUtils.JournalInitializationStatus(GetName(), Properties.Resources.String_CloudModelUploaded);
                }
                catch (Exception ex)
                {
                    // A failure is written to the journal with the exception's message and the
                    // user sees a general error; the exception is not rethrown.
                    JournalUtils.JournalInitializationStatus(GetName(), ex.Message);
                    ExceptionUtils.ShowFailedCollaborationError();
                }
            }

            public string GetName()
            {
                // The task type's name is used as the key of each journal entry.
                return m_taskType.ToString();
            }
        }
    }
}
