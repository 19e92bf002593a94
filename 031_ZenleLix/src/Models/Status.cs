/*
 * Three named states: offen, ignorieren and gespeichert.
 */
namespace ZenleLix.Models
{
    public enum Status
    {
        offen,
        ignorieren,
        gespeichert
    }
}
