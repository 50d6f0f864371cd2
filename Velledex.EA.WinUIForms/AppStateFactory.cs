/*
 * Builds the application-state object for a mode by reflection. The mode picks a class name;
 * stand-alone and any unlisted mode use ApplicationState. The class is looked up in this factory's
 * namespace, inside the assembly that called Create, and is constructed with the main frame as its
 * only argument.
 */
using System;
using System.Reflection;

namespace Velledex.EA.WinUIForms
{
    public class AppStateFactory<TState> : Velledex.Common.BaseFactory<TState>
    {
        public TState Create(ApplicationMode appMode, MainFrame owner)
        {
            string appStateClass = "ApplicationState";

            switch (appMode)
            {
                case ApplicationMode.SnapOnOnline:
                    appStateClass = "AppStateSnapOnOnline";
                    break;
                case ApplicationMode.SnapOnOffline:
                    appStateClass = "AppStateSnapOnOffline";
                    break;
                case ApplicationMode.StandAlone:
                    appStateClass = "ApplicationState";
                    break;
            }

            string appStateNamespace = this.GetType().Namespace;
            // GetType is told to throw if the name is not found, and the cast throws if the
            // created object is not a TState.
            return (TState)System.Activator.CreateInstance(System.Type.GetType(appStateNamespace + "." + appStateClass + ", " + Assembly.GetCallingAssembly().FullName, true), new object[] { owner });
        }
    }
}
