/*
 * Read-only hero view: name, level, skin and the march it is in.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface IHeroInfo
	{
		HeroNameInfo NameInfo{ get; }
		uint Level{ get; }
		HeroSkinInfo SkinInfo{ get; }
		MarchId InMarch{ get; }
	}
}
