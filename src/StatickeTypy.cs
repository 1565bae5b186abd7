/*
 * Declares a byte-backed two-value enum and an interface with one getter and one setter.
 */
namespace SkladEvidence
{
    enum EnZakaznici : byte
    {
        pravOsoby = 0,
        fyzOsoby = 1
    }

    interface IForm
    {
        bool LzeUkoncit { get; }
        bool Konec { set; }

    }
}
