/*
 * Holds equipment items keyed by their UID and supports lookup, listing and whole-state
 * replacement.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using System.Collections.Generic;
using System.Linq;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  public class EquipmentInventory
  {
    protected readonly IGameDataStorage _gameDataStorage;
    public EquipmentInventory(IGameDataStorage gd)
    {
      _gameDataStorage = gd;
    }

    public int Count
    {
      get
      {
        return _items.Count;
      }
    }

    public EquipmentItem GetEx(EquipmentItemUid uid)
    {
      EquipmentItem e;
      // Returns null when the UID is not present.
      _items.TryGetValue(uid, out e);
      return e;
    }

    public List<EquipmentItem> GetSnapshot()
    {
      // A new list each time, so callers can change it without touching the inventory.
      return new List<EquipmentItem>(_items.Values);
    }

    /// <summary>
    /// Replaces the whole contents. If two items share a UID, the later one is kept.
    /// </summary>
    public void SetState(List<EquipmentItem> items)
    {
      _items.Clear();
      foreach (var i in items)
      {
        _items[i.UID] = i;
      }
    }


    protected Dictionary<EquipmentItemUid, EquipmentItem> _items = new Dictionary<EquipmentItemUid, EquipmentItem>();

    protected Dictionary<EquipmentItemUid, EquipmentItem> Items
    {
      get
      {
        return _items;
      }
    }

    /// <summary>
    /// An overridable hook that does nothing by default.
    /// </summary>
    protected virtual void FireChanged(EquipmentInventoryDelta delta)
    {
    }

    public List<EquipmentItem> GetAllItems()
    {
      return _items.Values.ToList();
    }
  }
}
