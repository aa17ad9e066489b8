/*
 * Plugs a translator into Revit's built-in ATF translation external service. At startup, the
 * register class subscribes to ApplicationInitialized. When that event fires, it looks up the
 * service, adds an ATFTranslationServer and makes it the active server. Revit then calls one of
 * the server's two Translate overloads. Each overload builds ATFPTranslationArguments from the
 * incoming data, runs a new ATFPTranslator on the document's application and goes through
 * ExecuteTranslation, which lets Revit API exceptions propagate and turns any other failure into
 * false.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.ExternalService;
using System.Security.Policy;
using Autodesk.Revit.Exceptions;
using ATFRevitProducerTranslator;

namespace ATFTranslationServer
{
    #region External Service Server

    internal class ATFTranslationServer : IATFTranslationServer
    {
        /// <summary>
        /// Invokes the given translation function.
        /// Revit API exceptions are passed on; any other failure makes the translation return false.
        /// </summary>
        /// <param name="func">The translation function to invoke.</param>
        /// <param name="externalData">The data passed to the translation function.</param>
        /// <returns>The result of the translation function, or false if it failed.</returns>
        private bool ExecuteTranslation<T>(Func<T, bool> func, T externalData)
        {
            try
            {
                return func(externalData);
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException ex)
            {
                throw ex;
            }
            catch
            {
                return false;
            }
        }

        public bool Translate(ATFTranslationServiceData externalData)
        {
            bool TranslateInternal(ATFTranslationServiceData externalDataLocal)
            {
                // A null request is reported as a failed translation rather than raising an
                // exception.
                if (externalDataLocal == null)
                    return false;                        

                var args = new ATFPTranslationArguments(externalDataLocal.DocumentToTranslate, externalDataLocal.OutputLocation, externalDataLocal.ExportOptions);
                
                var translator = new ATFPTranslator(externalDataLocal.DocumentToTranslate.Application);
                return translator.Translate(args);
            }
            return ExecuteTranslation(TranslateInternal, externalData);
        }

        public bool Translate(ATFTranslationServiceGeometryData externalData)
        {
            bool TranslateInternal(ATFTranslationServiceGeometryData externalDataLocal)
            {
                // The translator fills this list through the arguments. The blobs are handed back
                // only when translation succeeds, so on failure SetResult is never called.
                IList<Blob> blobs = new List<Blob>();
                var args = new ATFPTranslationArguments(externalDataLocal.Document, externalDataLocal.SerializationOptions, blobs);

                var translator = new ATFPTranslator(externalDataLocal.Document.Application);
                bool translationResult = translator.Translate(args);
                if (translationResult)
                    externalDataLocal.SetResult(blobs);
                return translationResult;
            }
            return ExecuteTranslation(TranslateInternal, externalData);
        }

        public Guid GetServerId()
        {
            // The registrar passes this id to SetActiveServer, so it must stay the same fixed
            // value for the instance it adds to be selected.
            return new Guid("252F643E-9927-4C06-A704-4A8B3587B979");
        }

        public ExternalServiceId GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.ATFTranslationService;
        }

        public string GetName()
        {
            return "ATFTranslationServer";
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }

        public string GetDescription()
        {
            return "ATFTranslationServer allows translation of Revit documents.";
        }
    }

    #endregion

    #region Application Entry Point

    public class ATFTranslationServerRegister : IExternalDBApplication
    {
        public ExternalDBApplicationResult OnStartup(ControlledApplication application)
        {
            // Registration is deferred to the handler, which runs once the application has
            // finished initializing, not during OnStartup.
            application.ApplicationInitialized += new EventHandler<ApplicationInitializedEventArgs>(AppInitializedHandler);
            return ExternalDBApplicationResult.Succeeded;
        }

        public ExternalDBApplicationResult OnShutdown(ControlledApplication application)
        {
            return ExternalDBApplicationResult.Succeeded;
        }

        public void AppInitializedHandler(object sender, ApplicationInitializedEventArgs args)
        {
            // Register the external server.
            if (ExternalServiceRegistry.GetService(
                ExternalServices.BuiltInExternalServices.ATFTranslationService) is SingleServerService service)
            {
                // This is reached only when the service exists and is a single-server service;
                // otherwise nothing is registered. Because a single-server service uses one active
                // server, the new server is also made active after being added.
                var exportServer = new ATFTranslationServer();
                service.AddServer(exportServer);
                service.SetActiveServer(exportServer.GetServerId());
            }
        }

    }
    #endregion

}
