/*
 * A recipe entity whose Id and Name serialize as XML attributes.
 */
namespace CarroDeLaCompra.Entities
{
	using System.Xml.Serialization;
	
	public class Recipe: IEntity
	{
		#region IEntity Members
		[ XmlAttribute ]
		public string Id { get; set; }
		[ XmlAttribute ]
		public string Name { get; set; }
		#endregion
	}
}
