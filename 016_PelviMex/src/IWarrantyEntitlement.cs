/*
 * One warranty entitlement: its date range, type, numeric level, code, description and provider.
 */
using System;

namespace PelviMex
{
    public interface IWarrantyEntitlement
    {
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        string EntitlementType { get; }
        int Level { get; }
        string Code { get; }
        string Description { get; }
        string Provider { get; }
    }
}
