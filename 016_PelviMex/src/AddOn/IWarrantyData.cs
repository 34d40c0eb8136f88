/*
 * Warranty end and ship dates and a country code, all held as strings rather than DateTime.
 */
using System;

namespace PelviMex.AddOn
{
    public interface IWarrantyData
    {
        String EndDate {get;}
        String ShipDate {get;}
        String CountryCode { get; }
    }
}
