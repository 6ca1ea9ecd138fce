/*
 * Counts items per rarity in seven slots indexed by the ItemRarityKind value; the constructor must
 * run to allocate the array.
 */
using MelteLio.StrategyX.Common.Api;

public struct RarityCountData
{
    public uint[] _rarityCounts;

    public RarityCountData(int a)
    {
        _rarityCounts = new uint[7];
    }

    public void Add(ItemRarityKind rarity, uint count)
    {
        _rarityCounts[((int)rarity)] += count;
    }

    public void Remove(ItemRarityKind rarity, uint count)
    {
        _rarityCounts[((int)rarity)] -= count;
    }

    public uint Get(ItemRarityKind rarity)
    {
        return _rarityCounts[((int)rarity)];
    }

    /// <summary>
    /// Takes one item from the highest non-empty slot. It returns 0 both when slot 0 held the item
    /// and when every slot is empty.
    /// </summary>
    public int PopBest()
    {
        for (int a = 6; a >= 0; a--)
        {
            if (_rarityCounts[a] > 0)
            {
                _rarityCounts[a]--;
                return a;
            }
        }
        return 0;
    }
}
