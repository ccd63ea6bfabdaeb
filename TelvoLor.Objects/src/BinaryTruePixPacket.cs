using System;
using PelviRo.communications;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	// Class logic:
	//	Facade to the underlying Time Series classes that manage the acutal data
	//	Present a set of (similar) public methods to the BinaryCommand class
	//	Act as a finite state machine for TruePix packets.
	//	Handle differences in per-message content to present a unified sample-building
	//	process to the Time Series class
	//  Receive completed Ping data samples from the Time Series class and pass 
	//	them to the monitor (registered by caller)

	public class BinaryTruePixPacket
	{
		/// <summary>
		/// Construct with caller's delegate for obtaining ping data
		/// </summary>
		/// <param name="targetPing"></param>
		public BinaryTruePixPacket(TruePixMonitorUpdateDelegate targetPing)
		{
			_delegateCompletion = new TruePixMonitorUpdateDelegate(targetPing);
			Initialize();
		}

		/// <summary>
		/// Do clean-up
		/// </summary>
		public void Initialize()
		{
			_timeseriesState = tpstate.None;
			_pingNumber = 0;
			_totalSamples = 0;
			_currentSamples = 0;
			_dataType = truepixDataType.None;
			_slotNumber = 0;
		}

		public void SetTestPatternMode(bool bDebug)
		{
			_bTestPattern = bDebug;
			truepixTimeSeries.SetDebugPatternMode(bDebug);
		}

		/// <summary>
		/// This is the primary driver of the TruePix subsystem.  There is some astonishing 
		/// inner-workings here to figure out the payload types and do the proper instance-assembly.
		/// </summary>
		public bool AddPacket(string message, byte[] bytes, int length)
		{
			// Basic sanity checks of IDs and lengths
			_message = message;
			_bytes = bytes;
			_length = length;

			if (length < 16) return false;

			// Header
			string msgType = _message.Substring(0, 4);
			if (!msgType.Equals("TPX0")) return false;

			uint payloadLength = bytes.ExtractNetworkToHostToUInt32(4);
			string secType = message.Substring(12, 2);
			ushort secLength = bytes.ExtractNetworkToHostToUInt16(14);

			if (12 + secLength != payloadLength) return false;
			if (payloadLength > length) return false;
			// Short packet that may be B0
			if (length < 52) return false;

			// Section H0
			if (secType.Equals("H0"))
			{
				// Clear out the assembling class
				Initialize();
				_timeseriesState = tpstate.Building;
				_totalSamples = 0;
				_currentSamples = 0;

				// ping number from the H0 payload
				_pingNumber = bytes.ExtractNetworkToHostToUInt32(48);

				// Extract slot id
				uint flags = bytes.ExtractNetworkToHostToUInt32(120);
				_slotNumber = flags >> 8 & 0x0F;
			}
			// Section D0 or D1
			else if (secType.Equals("D0") || secType.Equals("D1"))
			{
				// Only continue to build a structure if we're not in some error state
				if (_timeseriesState != tpstate.Building)
					return false;

				// Do book-keeping to detect problems
				if (_dataType == truepixDataType.D1 && secType.Equals("D0") || _dataType == truepixDataType.D0 && secType.Equals("D1"))
					return false;

				// Check ping number: they must all match or we have a problem
				if (_pingNumber != bytes.ExtractNetworkToHostToUInt32(16))
					return false;

				// Keep track of D1 or D0 packets
				_dataType = secType.Equals("D0") ? truepixDataType.D0 : truepixDataType.D1;

				// Get counters and time series info
				uint totalSamples = bytes.ExtractNetworkToHostToUInt32(20);
				uint dataOffset = bytes.ExtractNetworkToHostToUInt32(24);
				ushort numRawPts = bytes.ExtractNetworkToHostToUInt16(28);

				// Check offset contiguity
				if (dataOffset != _currentSamples)
				{
					_timeseriesState = tpstate.Error;
					return false;
				}
				float[] gains = new float[8];
				for (int ii = 0; ii < 8; ii++)
					gains[ii] = bytes.ExtractNetworkToHostToFloat(32 + (ii * 4));
				// gains are unused

				// now we have a payload size equal to twice of numRawPts
				// D0:	short PortMagnitude;	short StbdMagnitude;
				// D1:	short PortMagnitude;	short PortAngle;	short StbdMagnitude;	short StdbAngle;

				// First D0/D1 packet of (possible series) has 64-byte header containing overall information
				// Create a new Time Series
				if (dataOffset == 0)
				{
					if (totalSamples == 0)
					{
						_timeseriesState = tpstate.Error;
						return false;
					}

					// Create the timeseries instance
					if (_dataType == truepixDataType.D0)
					{
						_tpTimeSeriesAssembler = new truepixTimeSeries(truepixDataType.D0, totalSamples, _pingNumber, _slotNumber);
					}
					else
					{
						_tpTimeSeriesAssembler = new truepixTimeSeries(truepixDataType.D1, totalSamples, _pingNumber, _slotNumber);
					}

					// zero all counters and get ready to receive data samples
					_totalSamples = totalSamples;
					_currentSamples = 0;
				}

				// Check counter consistency
				if (_currentSamples + numRawPts > _totalSamples)
					return false;

				// The samples announced must lie within the received packet
				int sampleBytes = _dataType == truepixDataType.D0 ? 2 * 32 + (4 * numRawPts) : 2 * 34 + (8 * numRawPts);
				if (sampleBytes > length || sampleBytes > bytes.Length)
					return false;

				// Now assemble data packets
				if (_dataType == truepixDataType.D0)
				{
					// Set up samples container
					truepixSample_D0[] samples = new truepixSample_D0[numRawPts];
					int szSample = 4;
					int dataEnd = 2* 32 + (szSample * numRawPts);
					int k = 0;
					// beginning of first data sample
					for (int ii = 64; ii < dataEnd; ii += szSample)
					{
						truepixSample_D0 s = new truepixSample_D0(bytes.ExtractNetworkToHostToUInt16(ii), bytes.ExtractNetworkToHostToUInt16(ii+2));
						samples[k] = s;
						k++;
					}

					// Add to time series, update counters, delegate completed pings
					_currentSamples += _tpTimeSeriesAssembler.AddToDataArray_D0(samples);
					if (_tpTimeSeriesAssembler.IsComplete())
					{
						truepixPing p = _tpTimeSeriesAssembler.ConvertToPing();
						if (p != null && _delegateCompletion != null)
						{
							_delegateCompletion(p);
						}
					}
				}
				else
				{
					float gain = bytes.ExtractNetworkToHostToFloat(64);

					// Set up samples container
					truepixSample_D1[] samples = new truepixSample_D1[numRawPts];
					int szSample = 8;
					int dataEnd = 2 * 34 + (szSample * numRawPts);
					int k = 0;
					// beginning of first data sample
					for (int ii = 68 ; ii < dataEnd; ii += szSample)
					{
						truepixSample_D1 s = new truepixSample_D1(
							bytes.ExtractNetworkToHostToUInt16(ii),		// port magnitude
							bytes.ExtractNetworkToHostToInt16(ii + 2),	// port angle
							bytes.ExtractNetworkToHostToUInt16(ii + 4),	// stbd magnitude
							bytes.ExtractNetworkToHostToInt16(ii + 6));	// stbd angle
						samples[k] = s;
						k++;
					}

					// Add to time series, update counters, delegate completed pings
					_currentSamples += _tpTimeSeriesAssembler.AddToDataArray_D1(samples);
					if (_tpTimeSeriesAssembler.IsComplete())
					{
						truepixPing p = _tpTimeSeriesAssembler.ConvertToPing();
						if (p != null && _delegateCompletion != null)
						{
							_delegateCompletion(p);
						}
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		// private
		private enum tpstate
		{
			Initial, Building, Complete, Error, None
		};
		
		private uint _pingNumber;
		private uint _slotNumber;
		private uint _totalSamples;
		private uint _currentSamples;
		private tpstate _timeseriesState = tpstate.None;
		private truepixDataType _dataType = truepixDataType.None;

		private string _message;
		private byte[] _bytes;
    private int _length;
		private truepixTimeSeries _tpTimeSeriesAssembler;
		private TruePixMonitorUpdateDelegate _delegateCompletion;
    private bool _bTestPattern;
  }
}
