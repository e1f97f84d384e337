/*
 * Owns the list of tracks and keeps their Prev and Next links in step with list order. A new
 * collection starts with one track at frame 0.
 */
using System.Collections.Generic;
using System.Linq;

namespace WavCutter {
    public class TrackCollection {
        public List<Track> List = null;
        public TrackCollection() {
            List = new List<Track>();
            Add(0);
        }
        public Track Add(int pos) {
            Track track = new Track(pos, this);
            if(List.Count>0) track.ConnectAfter(List.Last());
            List.Add(track);
            return track;
        }

        /// <summary>
        /// Sorts by StartPos, then relinks every track so the chain matches the new order.
        /// </summary>
        public void SortTrackList() {
            List.Sort();
            Track prev = null;
            foreach (var item in List) {
                item.Prev = prev;
                item.Next = null;
                if (prev != null) prev.Next = item;
                prev = item;
            }
        }
    }
}
