/*
 * Describes a market by its id, name and sort position, all stored as XML attributes. It derives a
 * display color from that position by cycling through a fixed palette.
 */
namespace CarroDeLaCompra.Entities
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Xml.Serialization;
	
	public class Market : IEntity
	{
		[XmlAttribute]
		public string Id {get;set;}

		[XmlAttribute]
		public string Name {get;set;}

		[XmlAttribute]
		public int Order {get;set;}

        public Market()
        {
        }

		private static List<Color> colors = new List<Color>(new Color[] 
		{ 
		    Color.FromArgb(228, 109, 10), 
            Color.FromArgb(49, 132, 155), 
            Color.FromArgb(96, 73, 123), 
            Color.FromArgb(117, 146, 60), 
            Color.FromArgb(149, 55, 53), 
            Color.FromArgb(55, 96, 145), 
            Color.FromArgb(74, 69, 42) 
        });

		/// <summary>
		/// Not serialized. With seven colors, Order 9 gives 9 % 7 = 2, the third entry, so the
		/// eighth market onward reuses earlier colors.
		/// </summary>
		[XmlIgnore]
		public Color Color { get { return colors[Order % colors.Count]; } }
	}
}
