/*
 * Gives every entity a settable string Id as its shared identity contract.
 */
namespace CarroDeLaCompra.Entities
{
    public interface IEntity
    {
        string Id { get; set; }
    }
}
