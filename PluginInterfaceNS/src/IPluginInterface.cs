/*
 * Declares what a plugin exposes: a DataSet with its connection string, table and plan-type
 * settings, an info text, an abort flag, a message list, three lists for use before, after and
 * post execution, and a Validate method.
 */
using System.Collections;
using System.Data;

namespace PluginInterfaceNS
{
    public interface IPluginInterface
    {
        #region Properties (11) 

        DataSet Data { get; set; }

        string ConnectionString { get; set; }

        string RelatedDBTable { get; set; }

        string LogistPlanType { get; set; }

        string LogistAnalyticPlanType { get; set; }

        string Info { get; set; }

        bool AbortAfterExecution { get; set; }

        /// <summary>
        /// These are non-generic collections, so the contract does not fix the element types.
        /// </summary>
        SortedList Messages { get; set; }

        ArrayList PreDDLs { get; set; }

        ArrayList AfterDDLs { get; set; }

        ArrayList PostDDLs { get; set; }

        #endregion Properties 

        #region Methods (1) 

        void Validate();

        #endregion Methods
    }
}
