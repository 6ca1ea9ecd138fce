/*
 * Extends a boost value with next and maximum values to give progress fractions and a change text,
 * and adds a capacity variant that picks an icon name per building. IsDecremental swaps which of
 * Value and ValueNext counts as current and uses a minus sign in the text.
 */
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using UnityEngine;


public class UpgradeBoostValue : SimpleBoostValue
{
    public int NextLevel { get; set; }
    public ulong ValueNext { get; set; }
    public ulong ValueMax { get; set; }

    public float ProgressCurrent
    {
        get
        {
            if (IsDecremental)
            {
                // Fractions are taken of ValueMax; e.g. Value 30, ValueNext 40 and ValueMax 100
                // give 0.3 current and 0.4 next, swapped to 0.4 and 0.3 when decremental.
                return ValueNext / (float)ValueMax;
            }

            return Value / (float)ValueMax;
        }
    }


    public float ProgressNext
    {
        get {

            if (IsDecremental)
            {
                return Value / (float)ValueMax;
            }

            return ValueNext / (float)ValueMax;
        }
    }

    public bool IsDecremental { get; set; }

    public string StringValue
    {
        get
        {
            if (IsDecremental)
            {
                // At level 1, a decremental boost shows only the next value.
                if (NextLevel == 1)
                {
                    return GetSignValue(ValueNext);
                }
                else
                {
                    ulong diff = (ulong)(Mathf.Abs(((long)Value) - (long)ValueNext));

                    // e.g. Value 20 and ValueNext 15 give diff 5 and "20 - 5"; a zero Value or
                    // zero diff shows the value alone.
                    return GetSignValue(Value) + ((diff == 0 || Value == 0) ? string.Empty : GetOperator() + GetSignValue(diff));
                }
            }

            ulong count = ValueNext - Value;

            // e.g. Value 10 and ValueNext 15 give "10 + 5"; equal values show the value alone.
            return GetSignValue(Value) + (count == 0 ? string.Empty : GetOperator() + GetSignValue(count));
        }
    }

    private string GetOperator()
    {
        return IsDecremental ? " - ": " + ";
    }
    private string GetSignValue(ulong val)
    {
        if (Kind == BoostKind.IncreaseBoostTimeCap)
        {
            return string.Format("{0} {1}", val, ScriptLocalization.distance);
        }

        if (Kind.ToString().EndsWith("Percent"))
        {
            // Percent kinds hold tenths, e.g. 125 shows as 12.5%.
            return string.Format("{0}%", val / 10f);
        }

        return val.ToCommaString();
    }

    public bool HaveProgress
    {
        get
        {
            // LevelValue kinds report no progress.
            if (Kind.ToString().EndsWith("LevelValue"))
            {
                return false;
            }

            return true;
        }
    }
}

public class CapacityBoostValue : UpgradeBoostValue
{
    public BuildingType Building;

    public string GetBoostIconName()
    {
        switch (Building)
        {
            case BuildingType.Farm:
                return "45_food_capacity";
            case BuildingType.Mine:
                return "47_iron_capacity";
            case BuildingType.Quarry:
                return "44_stone_capacity";
            case BuildingType.Sawmill:
                return "46_wood";
            case BuildingType.Villa:
                return "48_silver_capacity";

            // Buildings without a mapped icon get an empty name.
            default:
                return string.Empty;
        }
    }
}
