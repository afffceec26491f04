/*
 * Plain mutable record of one parameter's modification state: flags, old names, a shared-parameter
 * file and settings, tooltip text and an ActionStatus, all public fields with no behavior.
 */
using MeldeRa.Revit.Extentions.Utilities;
using System.Collections.Generic;

namespace MeldeRa.SmartBrowser.Models.FamilyLibrary
{
    public class ParamInfoForModifyState
    {
        public bool newParameter;
        public bool missingParam;
        public bool changedValue;
        public bool renamedParameter;
        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public List<string> oldParameterName = new List<string>();
        public bool modified;
        public bool replaceParam;
        public bool lockParameter;
        public bool lockParameterValue;
        public bool convertParameterToShared;
        public string sharedParameterFile;
        public string tooltipValue;
        public ActionStatus parameterStatus;
        public SharedParametersSettings sharedParametersSettings;
    }
}
