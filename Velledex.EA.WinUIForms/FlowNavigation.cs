using Velledex.EA.Entities;
using System.Collections.Generic;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Represents a flow of navigation between fluids based on
    /// the entities provided.
    /// </summary>
    public class FlowNavigation
    {
        readonly Fluid fluid;
        readonly PrimaryElement pe;

        // States.
        readonly State units;
        readonly State fluidSelection;
        readonly State fluidProps;
        readonly State fluidComposition;
        readonly State customGas;
        readonly State customLiquidT;
        readonly State agaGcm1;
        readonly State agaGcm2;
        readonly State isoPhysProp;
        readonly State primaryElement;
        readonly State calibration;
        readonly State saveSend;
        readonly State satSteamTrack;

        readonly State[] states;
        readonly Transition[] transitions;
        State currentState;

        /// <summary>
        /// Yields the states one by one so callers cannot replace entries in the internal array.
        /// </summary>
        public IEnumerable<State> States
        {
            get
            {
                foreach (State s in states)
                    yield return s;
            }
        }

        /// <summary>
        /// The argument is not consulted; the result only tells whether a current state is set,
        /// which can become null after SetStateByTag with an unknown tag.
        /// </summary>
        public bool ReachableFromCurrentState(State state)
        {
            if (currentState != null)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// With no fluid, transitions whose condition reads the fluid are not taken.
        /// </summary>
        public FlowNavigation() : this(null, null) { }

        /// <summary>
        /// Build the navigation flow object.
        /// </summary>
        /// <param name="fluid"></param>
        /// <param name="pe"></param>
        public FlowNavigation(Fluid fluid, PrimaryElement pe)
        {
            this.fluid = fluid;
            this.pe = pe;

            // States will be enabled dynamically depending of the
            // configuration and forms the user wants to send/receive.
            states = new State[]
            {
                units = new State("units", "Configure / Setup - Configure Flow - Preferences", StateStage.Start),
                fluidSelection = new State("fluidSelection", "Configure / Setup - Configure Flow - Fluid Selection", StateStage.Middle),
                fluidProps = new State("fluidProps", "Configure / Setup - Configure Flow - Fluid Properties", StateStage.Middle),
                fluidComposition = new State("fluidComposition", "Configure / Setup - Configure Flow - Fluid Composition", StateStage.Middle),
                customGas = new State("customGas", "Configure / Setup - Configure Flow - Custom Gas", StateStage.Middle),
                customLiquidT = new State("customLiquidT", "Configure / Setup - Configure Flow - Custom Liquid (T)", StateStage.Middle),
                agaGcm1 = new State("agaGcm1", "Configure / Setup - Configure Flow - AGA GCM 1", StateStage.Middle),
                agaGcm2 = new State("agaGcm2", "Configure / Setup - Configure Flow - AGA GCM 2", StateStage.Middle),
                isoPhysProp = new State("isoPhysProp", "Configure / Setup - Configure Flow - ISO Phys Prop", StateStage.Middle),
                primaryElement = new State("primaryElement", "Configure / Setup - Configure Flow - Primary Element Selection", StateStage.Middle),
                calibration = new State("calibration", "Configure / Setup - Configure Flow - Primary Element Calibration", StateStage.Middle),
                saveSend = new State("saveSend", "Save/Send - Save/Send - Save / Send Configuration", StateStage.End),
                satSteamTrack = new State("satSteamTrack", "Configure / Setup - Configure Flow - Saturated Steam Properties", StateStage.Middle)
            };

            // First state is start by default.
            currentState = states[0];

            /// To be used on <see cref="FlowNavigation.Transition"/>.
            bool Cond_ClassicGas(Fluid f) => f?.ID == 1 || f?.ID == 4;
            bool Cond_AGAGCM1(Fluid f) => f?.ID == 2;
            bool Cond_AGAGCM2(Fluid f) => f?.ID == 3;
            bool Cond_IsoPhysProp(Fluid f) => f?.ID == 5;
            bool Cond_CustomGas(Fluid f) => f?.ID == 16;
            bool Cond_CustomLiquidT(Fluid f) => f?.ID == 33;

            // The other ones are dynamic, depending of config you will disable them or not.
            transitions = new Transition[]
            {
                // units -> fluidSelection
                // fluidSelection -> units
                new Transition(units, fluidSelection, FlowDirection.next, (f,e) => true),
                new Transition(fluidSelection, units, FlowDirection.back, (f,e) => true),


                // fluidSelection -> ClassicGas
                // ClassicGas -> fluidSelection
                new Transition(fluidSelection, fluidComposition, FlowDirection.next, (f,e) => Cond_ClassicGas(f)),
                new Transition(fluidComposition, fluidSelection, FlowDirection.back, (f,e) => Cond_ClassicGas(f)),
                // ClassicGas -> fluidProps
                // fluidProps -> ClassicGas
                new Transition(fluidComposition, fluidProps, FlowDirection.next, (f,e) => Cond_ClassicGas(f)),
                new Transition(fluidProps, fluidComposition, FlowDirection.back, (f,e) => Cond_ClassicGas(f)),


                // fluidSelection -> SaturatedSteam
                // SaturatedSteam -> fluidSelection
                new Transition(fluidSelection, satSteamTrack, FlowDirection.next, (f,e) => f?.ID == 36 || f?.ID == 94),
                new Transition(satSteamTrack, fluidSelection, FlowDirection.back, (f,e) => f?.ID == 36 || f?.ID == 94),
                // SaturatedSteam -> PrimaryElement
                // PrimaryElement -> SaturatedSteam
                new Transition(satSteamTrack, primaryElement, FlowDirection.next, (f,e) => f?.ID == 36 || f?.ID == 94),
                new Transition(primaryElement, satSteamTrack, FlowDirection.back, (f,e) => f?.ID == 36 || f?.ID == 94),


                // fluidSelection -> Custom Gas
                // Custom Gas -> fluidSelection
                new Transition(fluidSelection, customGas, FlowDirection.next, (f,e) => Cond_CustomGas(f)),
                new Transition(customGas, fluidSelection, FlowDirection.back, (f,e) => Cond_CustomGas(f)),
                // Custom Gas -> PrimaryElement
                // PrimaryElement -> Custom Gas
                new Transition(customGas, primaryElement, FlowDirection.next, (f,e) => Cond_CustomGas(f)),
                new Transition(primaryElement, customGas, FlowDirection.back, (f,e) => Cond_CustomGas(f)),


                // fluidSelection -> AGA GCM 1
                // AGA GCM 1 -> fluidSelection
                new Transition(fluidSelection, agaGcm1, FlowDirection.next, (f,e) => Cond_AGAGCM1(f)),
                new Transition(agaGcm1, fluidSelection, FlowDirection.back, (f,e) => Cond_AGAGCM1(f)),
                // AGA GCM 1 -> fluidProps
                // fluidProps -> AGA GCM 1
                new Transition(agaGcm1, fluidProps, FlowDirection.next, (f,e) => Cond_AGAGCM1(f)),
                new Transition(fluidProps, agaGcm1, FlowDirection.back, (f,e) => Cond_AGAGCM1(f)),


                // fluidSelection -> AGA GCM 2
                // AGA GCM 2 -> fluidSelection
                new Transition(fluidSelection, agaGcm2, FlowDirection.next, (f,e) => Cond_AGAGCM2(f)),
                new Transition(agaGcm2, fluidSelection, FlowDirection.back, (f,e) => Cond_AGAGCM2(f)),
                // AGA GCM 2 -> fluidProps
                // fluidProps -> AGA GCM 2
                new Transition(agaGcm2, fluidProps, FlowDirection.next, (f,e) => Cond_AGAGCM2(f)),
                new Transition(fluidProps, agaGcm2, FlowDirection.back, (f,e) => Cond_AGAGCM2(f)),


                // fluidSelection -> ISO Phys Prop
                // ISO Phys Prop -> fluidSelection
                new Transition(fluidSelection, isoPhysProp, FlowDirection.next, (f,e) => Cond_IsoPhysProp(f)),
                new Transition(isoPhysProp, fluidSelection, FlowDirection.back, (f,e) => Cond_IsoPhysProp(f)),
                // ISO Phys Prop -> fluidProps
                // fluidProps -> ISO Phys Prop
                new Transition(isoPhysProp, fluidProps, FlowDirection.next, (f,e) => Cond_IsoPhysProp(f)),
                new Transition(fluidProps, isoPhysProp, FlowDirection.back, (f,e) => Cond_IsoPhysProp(f)),

                // fluidSelection -> CustomLiquidT
                // CustomLiquidT -> fluidSelection
                new Transition(fluidSelection, customLiquidT, FlowDirection.next, (f,e) => Cond_CustomLiquidT(f)),
                new Transition(customLiquidT, fluidSelection, FlowDirection.back, (f,e) => Cond_CustomLiquidT(f)),
                // CustomLiquidT -> PrimaryElement
                // PrimaryElement -> CustomLiquidT
                new Transition(customLiquidT, primaryElement, FlowDirection.next, (f,e) => Cond_CustomLiquidT(f)),
                new Transition(primaryElement, customLiquidT, FlowDirection.back, (f,e) => Cond_CustomLiquidT(f)),


                // fluidSelection -> fluidProps
                // fluidProps -> fluidSelection
                new Transition(fluidSelection, fluidProps, FlowDirection.next, (f,e) => true),
                new Transition(fluidProps, fluidSelection, FlowDirection.back, (f,e) => true),


                // fluidProps -> primaryElement
                // primaryElement -> fluidProps
                new Transition(fluidProps, primaryElement, FlowDirection.next, (f,e) => true),
                new Transition(primaryElement, fluidProps, FlowDirection.back, (f,e) => true),


                // primaryElement -> SaveAndSend
                // SaveAndSend -> primaryElement
                new Transition(primaryElement, saveSend, FlowDirection.next, (f,e) => true),
                new Transition(saveSend, primaryElement, FlowDirection.back, (f,e) => true),
            };
        }

        /// <summary>
        /// Move to next or back state.
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public State DoTransition(FlowDirection direction)
        {
            // Picks the first transition in array order whose source is the current state,
            // direction matches and condition holds for the current fluid and primary element, so
            // the fluid-specific entries must stay ahead of the unconditional fluidSelection to
            // fluidProps and fluidProps to fluidSelection pairs. With fluid ID 2, for example,
            // next from fluidSelection reaches agaGcm1 instead of fluidProps.
            Transition transition = System.Array.Find(transitions, t => t.From == currentState && t.IsPossible(fluid, pe) && t.Direction == direction);

            // When no transition fits, for example next from saveSend or back from units, the
            // current state is left unchanged and null is returned.
            if (transition != null)
            {
                currentState = transition.To;
                return transition.To;
            }

            return null;
        }

        /// <summary>
        /// Returns the tag from any flow state found by its name.
        /// </summary>
        /// <param name="name">Target state</param>
        /// <returns>Tag related to the state</returns>
        public string GetTagByName(string name)
        {
            // Names are matched exactly and case-sensitively; the first match wins, and null is
            // returned when none matches.
            var state = System.Array.Find(states, s => s.Name == name);

            if (state != null)
            {
                return state.Tag;
            }

            return null;
        }

        /// <summary>
        /// Returns any flow state name found by its tag.
        /// </summary>
        /// <param name="tag">Target tag</param>
        /// <returns>Name related to the tag</returns>
        public string GetNameByTag(string tag)
        {
            // Tags are the long display strings above, and FlowPagesManager.GetPage switches on
            // these same literals, so a tag changed here must be changed there too.
            var state = System.Array.Find(states, s => s.Tag == tag);

            if (state != null)
            {
                return state.Name;
            }

            return null;
        }


        /// <summary>
        /// Sets the current state based on any tag
        /// </summary>
        /// <param name="tag">Target tag</param>
        public void SetStateByTag(string tag)
        {
            // An unmatched tag sets the current state to null, after which DoTransition finds no
            // transition and always returns null until a known tag is set.
            currentState = System.Array.Find(states, s => s.Tag == tag);
        }

        /// <summary>
        /// Get current state from navigation object.
        /// </summary>
        /// <returns>Navigation's current state</returns>
        public State GetCurrentState()
        {
            return currentState;
        }

        /// <summary>
        /// A directed edge that DoTransition may take only when IsPossible returns true for the
        /// navigation's fluid and primary element.
        /// </summary>
        internal class Transition
        {
            // The transition between states.
            State from;
            State to;
            FlowDirection direction;
            IsPossibleDelegate isPossible;

            public Transition(State from, State to, FlowDirection direction, IsPossibleDelegate isPossible)
            {
                this.to = to;
                this.isPossible = isPossible;
                this.from = from;
                this.direction = direction;
            }

            public State From { get => from; set => from = value; }
            public State To { get => to; set => to = value; }
            public FlowDirection Direction { get => direction; set => direction = value; }
            public IsPossibleDelegate IsPossible { get => isPossible; set => isPossible = value; }
        }

        /// <summary>
        /// The flow state.
        /// </summary>
        public class State
        {
            string name;
            string tag;
            StateStage stage;

            public State(string name, string tag, StateStage stage)
            {
                this.name = name;
                this.tag = tag;
                Stage = stage;
            }

            public string Name { get => name; set => name = value; }
            public string Tag { get => tag; set => tag = value; }
            public StateStage Stage { get => stage; set => stage = value; }
        }

        /// <summary>
        /// Represents the stage of each state.
        /// </summary>
        public enum StateStage
        {
            Start,
            Middle,
            End
        }
    }
}
