/*
 * Saves and restores a split analysis as an XML document. Its root file element records the source
 * WAV's path and length, a format string, data chunk values and one track element per track. The
 * string constructor parses saved contents and checks them against the file on disk before using
 * them. The TrackCollection constructor builds the document from the shared FMT and Chunk state
 * and the given tracks. TrackElm turns each track element back into typed values.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace WavCutter {
    public class ResultXml : XmlDocument {
        public readonly string WavFilePath;
        public readonly long FileLength;
        public readonly List<TrackElm> TrackList;
        public readonly long StartPos;
        public readonly int ChunkSampleCount;
        public readonly int BytesPerSample;
        public readonly uint SamplesPerSec;

        /// <summary>
        /// Throws when the file is missing, when the saved name differs from wavFilePath by exact
        /// string comparison, or when the saved length differs from the current file size. Null or
        /// empty contents pass only the existence check and leave every field at its default, with
        /// TrackList null.
        /// </summary>
        public ResultXml(string wavFilePath, string contents) {
            FileInfo fi = new FileInfo(wavFilePath);
            if (!fi.Exists) throw new Exception(wavFilePath+" not found.");
            if (contents != null && contents.Length > 0) {
                LoadXml(contents);
                WavFilePath = DocumentElement.GetAttribute("name");
                if (wavFilePath != WavFilePath) throw new Exception(wavFilePath+" unmatched.");
                FileLength = long.Parse(DocumentElement.GetAttribute("length"));
                if (FileLength != fi.Length) throw new Exception("File length unmatched.");

                // Loads the saved format into the shared FMT object, so global state changes even
                // if a later parse in this constructor throws.
                WavCutter.FMT.SetValuesfromString(DocumentElement.GetAttribute("FMT"));
                StartPos = long.Parse(DocumentElement.GetAttribute("StartPos"));
                ChunkSampleCount = int.Parse(DocumentElement.GetAttribute("ChunkSampleCount"));
                BytesPerSample = int.Parse(DocumentElement.GetAttribute("BytesPerSample"));
                SamplesPerSec = uint.Parse(DocumentElement.GetAttribute("SamplesPerSec"));

                TrackList = new List<TrackElm>();
                foreach(XmlElement elm in GetElementsByTagName("track"))
                    TrackList.Add(new TrackElm(elm));
            }
        }

        public ResultXml(string wavFilePath, TrackCollection tracks) {
            FileInfo fi = new FileInfo(wavFilePath);
            
            AppendChild(CreateElement("file"));
            DocumentElement.SetAttribute("name", wavFilePath);
            DocumentElement.SetAttribute("length", fi.Length.ToString());

            DocumentElement.SetAttribute("FMT", WavCutter.FMT.ToString());
            // Without a chunk only name, length and FMT are written; reading such a document back
            // with the string constructor then throws at long.Parse of the absent StartPos
            // attribute.
            if (WavCutter.Chunk != null) {
                DocumentElement.SetAttribute("StartPos", WavCutter.Chunk.StartPos.ToString());
                DocumentElement.SetAttribute("ChunkSampleCount", WavCutter.Chunk.SampleCount.ToString());
                DocumentElement.SetAttribute("BytesPerSample", WavCutter.FMT.BytesPerSample.ToString());
                DocumentElement.SetAttribute("SamplesPerSec", WavCutter.FMT.nSamplesPerSec.ToString());
            }

            if (tracks!=null) {
                TrackList = new List<TrackElm>();
                foreach (Track track in tracks.List) {
                    XmlElement elm = CreateElement("track");
                    DocumentElement.AppendChild(elm);
                    elm.SetAttribute("TrackStartPos", track.StartPos.ToString());
                    elm.SetAttribute("SilentCount", track.SilentCount.ToString());
                    elm.SetAttribute("LoudCount", track.LoudCount.ToString());
                    elm.SetAttribute("OutFlag", track.OutFlag.ToString());
                }
            }
        }

        public class TrackElm {
            private readonly XmlElement Elm;

            public readonly int TrackStartPos;
            public readonly int SilentCount;
            public readonly int LoudCount;
            public readonly bool OutFlag;
            /// <summary>
            /// Each attribute must be present and well formed; an absent one reads as an empty
            /// string and makes Parse throw. OutFlag was written by bool.ToString as True or False,
            /// which bool.Parse accepts.
            /// </summary>
            internal TrackElm(XmlElement elm) {
                this.Elm = elm;
                this.TrackStartPos = int.Parse(elm.GetAttribute("TrackStartPos"));
                this.SilentCount = int.Parse(elm.GetAttribute("SilentCount"));
                this.LoudCount = int.Parse(elm.GetAttribute("LoudCount"));
                this.OutFlag = bool.Parse(elm.GetAttribute("OutFlag"));
            }
        }
    }
}
