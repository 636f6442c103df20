using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
    /// <summary>
    /// Holds several cues under one cut scene cue, shifting their times by the group's fire_at.
    /// </summary>
    public class GroupCue : Cue
    {
        List<Cue> cues = new List<Cue>(10);
        public GroupCue()
            :base(0,0,CueType.GroupCue,0)
        {

        }

        public ulong largest_remove_at()
        {
            // Iterate through the group cue's child cues to
            // see which one has the largest remove_at time

            ulong largest = 0;

            // An empty group returns 0.
            foreach (Cue cue in cues)
                if (cue.remove_at > largest)
                    largest = cue.remove_at;

            return largest;
        }

        public void add_cue(Cue cue)
        {
            // Cue timing in a group cue is set relative to the begining of a room.
            // So, we need to add on the cut scene cue's fire_at value to make
            // sure they start when we want them to

            cue.fire_at += fire_at;
            // This uses the group's fire_at at the moment of adding, so it must already be set.
            // For example, a group at 100 turns a child timed 0..50 into 100..150.
            cue.remove_at += fire_at;
            
            cues.Add(cue);
        }

        public void CloseUp(CutScene cs)
        {
            // Adds this group cue to the cut scene,
            // sets its fire_at time to the largest
            // remove_at time of the contained cues
            // and clears the contained cues

            cs.add_cue(this);
            // cs.add_cue runs while the children are still present. After this, the group's
            // fire_at is the latest child end, and fill adds nothing once the list is cleared.
            this.fire_at = largest_remove_at();
            cues.Clear();
        }

        public void fill(List<Cue> currently_displayed, List<Cue> still_to_come)
        {
            // Empties out the child cues into the
            // two lists passed in as parameters

            foreach (Cue cue in cues)
            {
                // These are the shifted times, so only a child at 0 in a group at 0 lands in
                // currently_displayed. Every other child goes to still_to_come.
                if (cue.fire_at == 0)
                    currently_displayed.Add(cue);
                else
                    still_to_come.Add(cue);
            }
        }
    }
}
