/*
 * Holds one listing as five strings and compares listings by URL alone. AdItemEqualityComparer
 * treats two items as equal when their URL strings match, whatever their other fields hold, and
 * treats two nulls as equal.
 */
using System.Collections.Generic;

namespace AvitoChecker.Models
{
    public class AdvItem
    {
        public AdvItem()
        {

        }
        public AdvItem(string item, string url, string price, string city, string full = "")
        {
            this.Item = item;
            this.URL = url;
            this.Price = price;
            this.City = city;
            this.FullDesc = full;
        }
        public string Item { get; set; }
        public string URL { get; set; }
        public string Price { get; set; }
        public string City { get; set; }
        public string FullDesc { get; set; }

		/// <summary>
		/// Joins the fields with single spaces in the order item, price, city, full description,
		/// URL, so empty fields still leave their separators.
		/// </summary>
		public string ToFullString()
		{
			return Item + " " + Price + " " + City + " " + FullDesc + " " + URL;
		}
	}
    class AdItemEqualityComparer : IEqualityComparer<AdvItem>
    {
        public bool Equals(AdvItem b1, AdvItem b2)
        {
            if (b2 == null && b1 == null)
                return true;
            else if (b1 == null || b2 == null)
                return false;
            else if (b1.URL == b2.URL)
                return true;
            else
                return false;
        }

        public int GetHashCode(AdvItem bx)
        {
            return bx.URL.GetHashCode();
        }
    }

}
