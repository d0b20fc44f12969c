// Stand-in for XNA's Xbox LIVE GamerServices (a sign-in and marketplace service, not rebuilt here).
// MonoGame has no GamerServices, Net or Storage; this file gives the game the few members it calls.
// No purchase can be made: the game always runs as the unpaid trial. Only a test may switch that,
// by its own call to Guide.SimulateTrialMode, as XNA's debug switch does.
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /// <summary>Trial (unpaid) unless a test sets it to false.</summary>
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>There is no system guide here, so it is never shown.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }
    }

    /// <summary>Does nothing: there is no LIVE service to pump.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}

// The game's files name these in using lines only.
namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.Storage
{
}
