/*
 * Assembles TruePix sonar samples into a ping of 1024 buckets per side. BinaryTruePixPacket
 * creates a truepixTimeSeries sized for the announced sample count and feeds it arrays of D0 or D1
 * samples through AddToDataArray_D0 or AddToDataArray_D1. Once IsComplete reports the array full,
 * it calls ConvertToPing, which stretches or shrinks the series into a truepixPing. A static
 * test-pattern flag, shared by all series, can replace incoming D1 magnitudes with a banded
 * pattern.
 */
using System;
using PelviRo.communications;

namespace TelvoLor.Objects
{
	/// <summary>
	/// Ping of the TruePix Time Series
	/// </summary>
	public class truepixPing
	{
		public truepixPing(uint numPing, uint numSlot)
		{
			pingNumber = numPing;
			slotNumber = numSlot;
			PortMagnitude = new ushort[pingBuckets];
			StbdMagnitude = new ushort[pingBuckets];
		}

		/// <summary>
		/// Any series other than Port writes the starboard array; idx must be below pingBuckets.
		/// </summary>
		public void SetBucket(truepixDataSeries series, ushort idx, ushort value)
		{
			if (series == truepixDataSeries.Port)
				PortMagnitude[idx] = value;
			else
				StbdMagnitude[idx] = value;
		}

		// 1024 buckets per side
		public uint pingNumber;
		public uint slotNumber;
		public ushort[] PortMagnitude;
		public ushort[] StbdMagnitude;
		public const ushort pingBuckets = 1024;
	}

	/// <summary>
	/// Holds a single point of data (D0 packet).  
	/// </summary>
	public class truepixSample_D0
	{
		public truepixSample_D0(ushort magPort, ushort magStbd)
		{
			PortMagnitude = magPort;
			StbdMagnitude = magStbd;
		}

		public ushort PortMagnitude;
		public ushort StbdMagnitude;
	}

	/// <summary>
	/// Holds a single point of data (D1 packet).  
	/// </summary>
	public class truepixSample_D1
	{
		public truepixSample_D1(ushort magPort, short angPort, ushort magStbd, short angStbd)
		{
			PortMagnitude = magPort;
			PortAngle = angPort;
			StbdMagnitude = magStbd;
			StbdAngle = angStbd;
		}

		public ushort PortMagnitude;
		public short PortAngle;
		public ushort StbdMagnitude;
		public short StbdAngle;
	}

	/// <summary>
	/// A time series consists of its Ping Number and a collection of points D0 or D1.
	/// These are assembled from individual TP packets in the AddPacket() method.
	/// </summary>
	public class truepixTimeSeries
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type"></param>
		/// <param name="size"></param>
		/// <param name="pingNumber"></param>
		/// <param name="slotNumber"></param>
		public truepixTimeSeries(truepixDataType type, uint size, uint pingNumber, uint slotNumber)
		{
			_dataType = type;
			_pingNumber = pingNumber;
			_slotNumber = slotNumber;
			_TotalSamples = size;
			// Only D0 or D1 gets a backing array; any other type flags the series as errored and
			// leaves both arrays null.
			switch (type)
			{
				case truepixDataType.D0:
					_dataArray_D0 = new truepixSample_D0[size];
					break;
				case truepixDataType.D1:
					_dataArray_D1 = new truepixSample_D1[size];
					break;
				default:
					_isError = true;
					break;
			}
		}

		public uint AddToDataArray_D0(truepixSample_D0[] samples)
		{
			// A D0 batch that would overflow, or a series of another type, is refused with 0 and
			// nothing is copied. The caller adds the returned count to its own sample counter.
			if (_dataType != truepixDataType.D0 || (_currentIdx + samples.Length) > _dataArray_D0.Length)
				return 0;

			samples.CopyTo(_dataArray_D0, _currentIdx);
			_currentIdx += samples.Length;
			return (uint)samples.Length;
		}

		public uint AddToDataArray_D1(truepixSample_D1[] samples)
		{
			if (_dataType != truepixDataType.D1)
			{
				// A D1 batch sent to a series of another type flags the whole series, so
				// IsComplete can no longer report true.
				_isError = true;
				return 0;
			}

			if ((_currentIdx + samples.Length) > _dataArray_D1.Length)
				return 0;

			// Test Pattern Mode
			if (_testPattern)
			{
				// In test-pattern mode the incoming samples are overwritten before the copy. Port
				// magnitude comes from GetDebugPoint at the sample's absolute index, starboard is
				// mirrored from port, and the angles are left untouched.
				for (int ii = 0; ii < samples.Length; ii++)
				{
					uint pt = (uint)(_currentIdx + ii);
					samples[ii].PortMagnitude = GetDebugPoint(_TotalSamples, pt, _pingNumber);
					samples[ii].StbdMagnitude = samples[ii].PortMagnitude;
				}
			}

			// The array holds references to the caller's sample objects, not copies of them.
			samples.CopyTo(_dataArray_D1, _currentIdx);
			_currentIdx += samples.Length;
			return (uint)samples.Length;
		}

		/// <summary>
		/// Convert Time Series to Ping
		/// </summary>
		/// <returns></returns>
		public truepixPing ConvertToPing()
		{
			if (_dataType == truepixDataType.None)
				return null;

			truepixPing ret = new truepixPing(_pingNumber, _slotNumber);

			// At least one raw point is needed, since numRawPts - 1 is read after the loop below.
			uint numRawPts = (uint)(_dataType == truepixDataType.D0 ? _dataArray_D0.Length : _dataArray_D1.Length);
			// Up to 1024 points, each raw point is repeated over several buckets. For example, 512
			// points give a stepSize of 2: point 0 fills buckets 0 to 2, point i fills 2i+1 and
			// 2i+2, and point 511 fills only 1023.
			if (numRawPts <= truepixPing.pingBuckets)
			{
				double stepSize = (double)truepixPing.pingBuckets / (double)numRawPts;
				double curVal = stepSize;

				ushort x = 0;
				ushort v_port = 0;
				ushort v_stbd = 0;

				for (uint ii = 0; ii < numRawPts; ii++)
				{
					v_port = GetPoint(_dataType, truepixDataSeries.Port, ii);
					v_stbd = GetPoint(_dataType, truepixDataSeries.Stbd, ii);

					while (x <= Math.Floor(curVal) && x < truepixPing.pingBuckets)
					{
						ret.SetBucket(truepixDataSeries.Port, x, v_port);
						ret.SetBucket(truepixDataSeries.Stbd, x, v_stbd);
						x++;
					}

					curVal += stepSize;
				}
				// FIll last bucket.
				v_port = GetPoint(_dataType, truepixDataSeries.Port, numRawPts - 1);
				v_stbd = GetPoint(_dataType, truepixDataSeries.Stbd, numRawPts - 1);

				// Fills any buckets that the floating-point steps left empty with the last raw
				// point.
				while (x < truepixPing.pingBuckets)
				{
					ret.SetBucket(truepixDataSeries.Port, x, v_port);
					ret.SetBucket(truepixDataSeries.Stbd, x, v_stbd);
					x++;
				}
			}
			else
			{
				// Above 1024 points, each bucket keeps the largest raw point in [startPoint,
				// floor(curVal)). For example, 1500 points give a stepSize of about 1.465, so
				// bucket 0 takes point 0, bucket 1 takes point 1, and bucket 2 takes points 2 and
				// 3.
				double stepSize = (double)numRawPts / ((double)truepixPing.pingBuckets);

				uint startPoint = 0;
				uint endPoint;

				double curVal = stepSize;

				ushort v_port, v_stbd;

				for (ushort bucket = 0; bucket < truepixPing.pingBuckets; bucket++)
				{
					endPoint = (uint)Math.Floor(curVal);

					// Starting at 0 works as the max seed because magnitudes are unsigned.
					ushort tmpVal = 0;
					ushort tmpVal_stbd = 0;
					for (uint ii = startPoint; ii < endPoint; ii++)
					{
						v_port = GetPoint(_dataType, truepixDataSeries.Port, ii);
						v_stbd = GetPoint(_dataType, truepixDataSeries.Stbd, ii);
						if (v_port > tmpVal)
							tmpVal = v_port;
						if (v_stbd > tmpVal_stbd)
							tmpVal_stbd = v_stbd;
					}

					ret.SetBucket(truepixDataSeries.Port, bucket, tmpVal);
					ret.SetBucket(truepixDataSeries.Stbd, bucket, tmpVal_stbd);
					startPoint = endPoint;
					curVal += stepSize;
				}
			}
			return ret;
		}

		public truepixSample_D0[] GetDataArray_D0()
		{
			return _dataArray_D0;
		}
		public truepixSample_D1[] GetDataArray_D1()
		{
			return _dataArray_D1;
		}

		private ushort GetDebugPoint(uint numRawPts, uint idxCurPt, uint numPing)
		{
			// Picks one of eight fixed levels from (numPing / 128 + idxCurPt / (numRawPts / 8))
			// mod 8. This gives eight bands across the series that shift by one band every 128
			// pings. For example, 800 points, index 250 and ping 300 give 2 + 2, which is case 4.
			// numRawPts must be at least 8 so the divisor is not zero.
			ushort ret = 0;
			uint startVal = numPing / 128;
			uint stepSize = idxCurPt / (numRawPts / 8);
			uint val = ((startVal + stepSize) % 8);
			switch (val)
			{
				case 1: ret = 0x80; break;
				case 2: ret = 0xC0; break;
				case 3: ret = 0xC8; break;
				case 4: ret = 0xCF; break;
				case 5: ret = 0xF0; break;
				case 6: ret = 0xFC; break;
				case 7: ret = 0xFF; break;
				default: ret = 0x00; break;
			}
			return ret;
		}

		public uint GetPingNumber()
		{
			return _pingNumber;
		}

		// !!internal only
		public ushort GetPoint(truepixDataType type, truepixDataSeries series, uint idx)
		{
			// Returns 0 for a type other than D0 or D1; idx must lie within the array and point at
			// a filled entry.
			ushort ret = 0;
			if (type == truepixDataType.D0)
			{
        var d = GetDataArray_D0();
				if (series == truepixDataSeries.Port)
				{
					ret = d[idx].PortMagnitude;
				}
				else
				{
					ret = d[idx].StbdMagnitude;
				}
			}
			else if (type == truepixDataType.D1)
			{
        var d = GetDataArray_D1();
        if (series == truepixDataSeries.Port)
				{
					ret = d[idx].PortMagnitude;
				}
				else
				{
					ret = d[idx].StbdMagnitude;
				}
			}

			return ret;
		}

		public bool IsComplete()
		{
			// Completion needs a full array and no error flag; a type other than D0 or D1 sets the
			// error flag here.
			bool ret = false;
			if (_dataType == truepixDataType.D0)
			{
				if (_currentIdx >= _dataArray_D0.Length)
					ret = true;
			}
			else if (_dataType == truepixDataType.D1)
			{
				if (_currentIdx >= _dataArray_D1.Length)
					ret = true;
			}
			else
			{
				_isError = true;
			}
			return (ret && !_isError);
		}

		/// <summary>
		/// Set debug mode
		/// </summary>
		/// <param name="bDebug"></param>
		public static void SetDebugPatternMode(bool bDebug)
		{
			// The flag is static, so it applies to every series, including ones already being
			// built.
			_testPattern = bDebug;
		}

		private truepixDataType _dataType = truepixDataType.None;
		private uint _pingNumber;
		private uint _slotNumber;
		private uint _TotalSamples;
		private int _currentIdx;
		private bool _isError;
		private truepixSample_D0[] _dataArray_D0;
		private truepixSample_D1[] _dataArray_D1;
    private static bool _testPattern = false;
  }
}
