using MelteLio.StrategyX.Common.Api;

namespace Map.Managers
{
    /// <summary>
    /// Менеджер войны в игре
    /// </summary>
    public class MapWarStateManager
    {
        private MapContext _context;

        public MapWarStateManager(MapContext context)
        {
            _context = context;
        }
        
        /// <summary>
        /// Если присутствуют военные марши или входящие атаки
        /// </summary>
        /// <returns>True - игра в режиме военной активности</returns>
        public bool IsInWarState()
        {
            // True while any own war march is under way or any tracked attack is incoming.
            return HasWarMarches() || HasIncomingAttacks();
        }

        public bool HasIncomingAttacks()
        {
            return !_context.IncomingAttack.IsEmpty;
        }
        
        /// <summary>
        /// Scans every march even after a match is found; the result is true if at least one is a
        /// war march.
        /// </summary>
        public bool HasWarMarches()
        {
            bool hasWarMarch = false;
            
            foreach (var marchInfo in _context.UserMarches.GetList())
            {
                hasWarMarch = hasWarMarch || IsWarMarch(marchInfo);
            }
            
            return hasWarMarch;
        }

        /// <summary>
        /// A war march must be moving forward or gathering, of kind JoinAttack, Army (which also
        /// sieges satellites) or JointAttackParticipant, and have a destination set.
        /// </summary>
        public bool IsWarMarch(MarchInfo marchInfo)
        {
            return (marchInfo.MarchState == (int) MarchState.MovingForward ||
                    marchInfo.MarchState == (int) MarchState.Gathering) &&
                   (marchInfo.MarchKind == (int) MarchKind.JoinAttackMarch ||
                    marchInfo.MarchKind == (int) MarchKind.ArmyMarch
                    || marchInfo.MarchKind == (int) MarchKind.JointAttackParticipantMarch) && marchInfo.DestinationInfo != null;
        }
    }
}
