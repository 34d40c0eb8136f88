/*
 * Warranty data for the machine identified through SetGuid, with cached dates and entitlements.
 * Update takes a callback for when it is done, and OnChanged registers a callback for changes.
 */
using System;
using System.Collections.Generic;

namespace PelviMex
{
    public interface IWarrantyInfo
    {
        DateTime EndDate { get; }
        DateTime StartDate { get; }
        DateTime LastCheckDate { get; }
        bool HasCachedWarranty { get; }
        bool HasExpired { get; }
        void Update(ExecuteOperationDelegate onUpdate);
        void SetGuid(string machineId);

        void OnChanged(ExecuteOperationDelegate onChanged);
        IEnumerable<IWarrantyEntitlement> Entitlements { get; }
    }
}
