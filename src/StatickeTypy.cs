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
