using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETIA
{
    /// <summary>
    /// What a cut scene shows. The LoadAction builds its cues each time the scene starts, so the
    /// builders see the flags and the room of that moment; CutSceneState plays them.
    /// </summary>
    public class CutScene
    {
        public delegate void LoadAction(CutScene cs);
        public delegate void PostAction();

        /// <summary>
        /// Cues that have fired and are still on.
        /// </summary>
        public List<Cue> currently_displayed = new List<Cue>(50);
        /// <summary>
        /// Cues still to come, waiting for their fire_at.
        /// </summary>
        public List<Cue> still_to_come = new List<Cue>(200);

        public IState return_state;
        public DialogueOptions dialogue_options;
        public PostAction post_action;
        public bool skippable;
        public bool stop_sfx_after;
        public bool fullscreen;
        public bool smooth_step;

        LoadAction load;
        IState built_return_state;

        public CutScene(IState return_state, LoadAction load) : this(return_state, load, null, null) { }

        public CutScene(IState return_state, LoadAction load, DialogueOptions dialogue_options) : this(return_state, load, dialogue_options, null) { }

        public CutScene(IState return_state, LoadAction load, PostAction post_action) : this(return_state, load, null, post_action) { }

        public CutScene(IState return_state, LoadAction load, DialogueOptions dialogue_options, PostAction post_action)
        {
            this.return_state = return_state;
            built_return_state = return_state;
            this.load = load;
            this.dialogue_options = dialogue_options;
            this.post_action = post_action;
        }

        /// <summary>
        /// Empties the scene, puts its settings back to what it was built with and builds its cues.
        /// </summary>
        public void build()
        {
            currently_displayed.Clear();
            still_to_come.Clear();
            return_state = built_return_state;
            skippable = true;
            stop_sfx_after = true;
            fullscreen = false;
            smooth_step = true;
            load(this);
        }

        /// <summary>
        /// A GroupCue or SoundAndText is emptied into the scene at once, a RoomContents brings in
        /// its room; any other cue is displayed at once when it fires at 0, else it is to come.
        /// </summary>
        public void add_cue(Cue cue)
        {
            if (cue is GroupCue)
                ((GroupCue)cue).fill(currently_displayed, still_to_come);
            else if (cue is SoundAndText)
                ((SoundAndText)cue).fill(currently_displayed, still_to_come);
            else if (cue is RoomContents)
                ((RoomContents)cue).room.add_cues(cue, this);
            else if (cue.fire_at == 0)
                currently_displayed.Add(cue);
            else
                still_to_come.Add(cue);
        }

        /// <summary>
        /// Takes a displayed graphic whose name ends with graphic_name away again, such as a still
        /// face of the room that a FaceAnimation replaces.
        /// </summary>
        public void remove_graphic(string graphic_name)
        {
            new RemoveGraphic(0, graphic_name).remove_graphic(this);
        }

        /// <summary>
        /// Pans the view from each panel to the one after it: over the gap between them, or over
        /// the first second of the next panel when they follow on directly.
        /// </summary>
        public void add_transitions()
        {
            List<ViewPanel> panels = currently_displayed.Concat(still_to_come).OfType<ViewPanel>().OrderBy(p => p.fire_at).ToList();
            for (int i = 1; i < panels.Count; i++)
            {
                ViewPanel from = panels[i - 1];
                ViewPanel to = panels[i];
                ulong end = to.fire_at > from.remove_at ? to.fire_at : from.remove_at + 1000;
                add_cue(new Transition(from.remove_at, end, from.panel_region, to.panel_region));
            }
        }

        public void dump_out_cutscene()
        {
            foreach (Cue cue in currently_displayed.Concat(still_to_come))
                Console.WriteLine("{0} {1} {2}", cue.type, cue.fire_at, cue.remove_at);
        }
    }
}
