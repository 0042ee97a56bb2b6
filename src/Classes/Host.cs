/*
 * Attribute whose Name property gives the host a harvester class serves.
 */
using System;

namespace AvitoChecker.Classes
{
    public class Host : Attribute
    {
        public string Name { get; set; }
    }
}
