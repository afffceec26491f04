/*
 * Bundles one CNC command with its code text, a start/end dimension, a length and a tolerance as a
 * mutable record that exposes a PropertyChanged event.
 */
using System.ComponentModel;

namespace MeldeRa.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        private CncCommand command;
        private double commandLength;
        private double dimensionFromStartEnd;
        private double commandTolerance;


        /// <summary>
        /// Starts empty rather than null, so an instance built with the parameterless constructor
        /// still has a usable code string.
        /// </summary>
        private string commandCode = "";
        public CncCommandInfo()
        {

        }
        /// <summary>
        /// The doubles arrive as dimension, length, tolerance, which differs from the property
        /// order, so positional callers must keep that sequence.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, double commandTolerance)
        {
            Command = command;
            CommandCode = commandCode;
            DimensionFromStartEnd = dimensionFromStartEnd;
            CommandLength = commandLength;
            CommandTolerance = commandTolerance;
        }

        public CncCommand Command { get => command; set => command = value; }
        public string CommandCode { get => commandCode; set => commandCode = value; }
        public double DimensionFromStartEnd { get => dimensionFromStartEnd; set => dimensionFromStartEnd = value; }
        public double CommandTolerance { get => commandTolerance; set => commandTolerance = value; }
        public double CommandLength { get => commandLength; set => commandLength = value; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
