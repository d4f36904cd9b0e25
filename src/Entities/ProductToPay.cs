using System;
using System.Xml.Serialization;

namespace CarroDeLaCompra.Entities
{
    /// <summary>
    /// Clase que almacena la información de un producto a pagar.
    /// </summary>
    public class ProductToPay:QuantityBase
    {
        /// <summary>
        /// Gets or sets Market
        /// </summary>
        [XmlAttribute]
        public String MarketId { get; set; }

        /// <summary>
        /// Gets or sets Referencia a la Receta
        /// </summary>
        [XmlAttribute]
        public String RecipeId { get; set; }
    }
}
