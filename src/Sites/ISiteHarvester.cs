/*
 * Contract for a site parser turning raw page bytes into ad items.
 */
using System.Collections.Generic;
using AvitoChecker.Models;

namespace AvitoChecker.Sites
{
    public interface ISiteHarvester
    {
        string Name { get; set; }
        List<AdvItem> GetItems(byte[] pageData);
    }
}
