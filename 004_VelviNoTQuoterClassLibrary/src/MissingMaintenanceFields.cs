using System;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// Thrown by DatabaseAccess.SaveUpdateDate when a table lacks one of the maintenance columns
    /// (UpdateUser, UpdateDate, CreateDate, MachineName).
    /// </summary>
    public class MissingMaintenanceFields : Exception
    {
        public MissingMaintenanceFields(string sTable)
            : base("Table " + sTable + " is missing one of the maintenance fields UpdateUser, UpdateDate, CreateDate, MachineName.")
        {
        }
    }
}
