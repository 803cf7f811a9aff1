/// <summary>
/// Builds, once, three Magnitude-ordered arrays of Kind 1 state vectors and a set of single Kind 0
/// vectors, and bundles them into three SegmentTable entries exposed through Segments. The static
/// constructor assigns every field before any member can be read. It does so in an order the last
/// step depends on: arrays first, then single vectors, then Segments, which reads the arrays'
/// lengths. Each segment pairs one array with the matching member of each single-vector group, so
/// the three segments cover touching ranges of Magnitude. All fields are internal, static and
/// shared by every user of the class.
/// </summary>
internal static class MinTemperatureHighPressureTables
{
	/// <summary>
	/// Each array is sorted by ascending Magnitude, and the last entry of one array is repeated,
	/// with identical values, as the first entry of the next. Low ends at 3.6e+07, which opens mid,
	/// and mid ends at 3.7e+07, which opens high.
	/// </summary>
	internal static StateVector[] LowRangeStates, MidRangeStates, HighRangeStates;
	/// <summary>
	/// Single vectors with Kind 0. Each group of three supplies one vector per segment, in the
	/// order low, mid, high.
	/// </summary>
	internal static StateVector DeltaPrimary, DeltaSecondary, DeltaTertiary, PressureTermOne, PressureTermTwo, PressureTermThree, ResidualOne, ResidualTwo, ResidualThree;
	/// <summary>
	/// Residual, Correction and CrossTerm come in sixes: members One to Three and Four to Six each
	/// give one vector per segment, attached at different marker positions in the Segments
	/// initializer.
	/// </summary>
	internal static StateVector ResidualFour, ResidualFive, ResidualSix, CorrectionOne, CorrectionTwo, CorrectionThree, CorrectionFour, CorrectionFive, CorrectionSix;
	internal static StateVector CrossTermOne, CrossTermTwo, CrossTermThree, CrossTermFour, CrossTermFive, CrossTermSix, LimitTermOne, LimitTermTwo, LimitTermThree, TailTermOne, TailTermTwo, TailTermThree;
	/// <summary>
	/// Three entries in the order low, mid, high. Each holds a reference to its range array rather
	/// than a copy, since arrays are reference types.
	/// </summary>
	internal static SegmentTable[] Segments;
	/// <summary>
	/// Runs once, before the first access to any member of the class, as C# guarantees for a static
	/// constructor. If it threw, every later access to the type would fail with
	/// TypeInitializationException.
	/// </summary>
	static MinTemperatureHighPressureTables()
	{
		// 水
		LowRangeStates = new StateVector[]
		{
			new StateVector
			{
				// Every entry in the three arrays uses Kind 1, Scale 273.15 and Bias -1, and only
				// Magnitude, Offset, Rate and Coefficient vary. Across all three arrays, Offset
				// rises while Rate and Coefficient fall. Magnitude steps evenly over nine
				// intervals: (3.6e+07 - 1.893845e+07) / 9 ≈ 1.89573e+06, so the second entry is
				// 1.893845e+07 + 1.89573e+06 ≈ 2.0834178e+07.
				Kind = 1, Magnitude = 1.893844999e+07, Scale = 273.15, Offset = 18982.7657413145,
				Rate = 0.475161005673929, Coefficient = 0.000990861610773436, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 2.08341777688889e+07, Scale = 273.15, Offset = 20858.6760762175,
				Rate = 0.469171958132316, Coefficient = 0.000989957734144517, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 2.27299055477778e+07, Scale = 273.15, Offset = 22729.637172124,
				Rate = 0.451317512746673, Coefficient = 0.000989059440306352, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 2.46256333266667e+07, Scale = 273.15, Offset = 24595.705411831,
				Rate = 0.421765488347556, Coefficient = 0.000988166686686147, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 2.65213611055556e+07, Scale = 273.15, Offset = 26456.9365546138,
				Rate = 0.380681716203726, Coefficient = 0.000987279430801941, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 2.84170888844444e+07, Scale = 273.15, Offset = 28313.3857348882,
				Rate = 0.328230034515004, Coefficient = 0.000986397630257338, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 3.03128166633333e+07, Scale = 273.15, Offset = 30165.1074609524,
				Rate = 0.264572283227132, Coefficient = 0.000985521242736442, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 3.22085444422222e+07, Scale = 273.15, Offset = 32012.1556138017,
				Rate = 0.189868299153425, Coefficient = 0.000984650225999012, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 3.41042722211111e+07, Scale = 273.15, Offset = 33854.5834460163,
				Rate = 0.104275911392775, Coefficient = 0.000983784537875803, Bias = -1
			},
			new StateVector
			{
				Kind = 1, Magnitude = 3.6e+07, Scale = 273.15, Offset = 35692.4435807173,
				Rate = 0.0079509370310185, Coefficient = 0.00098292413626412, Bias = -1
			}
		};
		// Four entries spanning 3.6e+07 to 3.7e+07 in three steps of about 3.3333e+05, a finer
		// spacing than either neighbour. Rate changes sign inside this range, from 0.00795 at the
		// first entry to -0.0101 at the second.
		MidRangeStates = new StateVector[]
		{
			new StateVector{
				// Identical in every field to the last entry of LowRangeStates, so the two arrays
				// agree at Magnitude 3.6e+07.
				Kind = 1, Magnitude = 3.6e+07, Scale = 273.15, Offset = 35692.4435807173,
				Rate = 0.0079509370310185, Coefficient = 0.00098292413626412, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 3.63333333333333e+07, Scale = 273.15, Offset = 36015.1335353769,
				Rate = -0.0100841920690427, Coefficient = 0.000982773391780879, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 3.66666666666667e+07, Scale = 273.15, Offset = 36337.684157566,
				Rate = -0.0284455569446172, Coefficient = 0.00098262280921551, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 3.7e+07, Scale = 273.15, Offset = 36660.0957273152,
				Rate = -0.0471323298598848, Coefficient = 0.000982472388339714, Bias = -1
			}
		};
		// Eighteen entries from 3.7e+07 to 1e+08 in 17 steps of (1e+08 - 3.7e+07) / 17 ≈
		// 3.70588e+06, which gives 4.0705882e+07 for the second entry.
		HighRangeStates = new StateVector[]
		{
			new StateVector{
				// Identical to the last entry of MidRangeStates, joining the two arrays at
				// 3.7e+07.
				Kind = 1, Magnitude = 3.7e+07, Scale = 273.15, Offset = 36660.0957273152,
				Rate = -0.0471323298598848, Coefficient = 0.000982472388339714, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 4.07058823529412e+07, Scale = 273.15, Offset = 40235.269065008,
				Rate = -0.276562929289395, Coefficient = 0.000980810886332279, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 4.44117647058824e+07, Scale = 273.15, Offset = 43793.667951635,
				Rate = -0.544996331243588, Coefficient = 0.000979169028119855, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 4.81176470588235e+07, Scale = 273.15, Offset = 47335.6620821351,
				Rate = -0.851343476164468, Coefficient = 0.000977546501190041, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 5.18235294117647e+07, Scale = 273.15, Offset = 50861.6118823979,
				Rate = -1.19454500279578, Coefficient = 0.000975942993649904, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 5.55294117647059e+07, Scale = 273.15, Offset = 54371.868492108,
				Rate = -1.57357131879552, Coefficient = 0.00097435819413922, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 5.92352941176471e+07, Scale = 273.15, Offset = 57866.7737500176,
				Rate = -1.98742266134194, Coefficient = 0.000972791791752533, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 6.29411764705882e+07, Scale = 273.15, Offset = 61346.6601813943,
				Rate = -2.43512914877557, Coefficient = 0.000971243475969523, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 6.66470588235294e+07, Scale = 273.15, Offset = 64811.8509874055,
				Rate = -2.91575082426053, Coefficient = 0.000969712936593244, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 7.03529411764706e+07, Scale = 273.15, Offset = 68262.6600362149,
				Rate = -3.42837769238969, Coefficient = 0.000968199863695738, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 7.40588235294118e+07, Scale = 273.15, Offset = 71699.3918555799,
				Rate = -3.97212974960667, Coefficient = 0.000966703947570568, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 7.77647058823529e+07, Scale = 273.15, Offset = 75122.3416267532,
				Rate = -4.54615700925098, Coefficient = 0.000965224878691794, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 8.14705882352941e+07, Scale = 273.15, Offset = 78531.795179505,
				Rate = -5.14963952198796, Coefficient = 0.000963762347678916, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 8.51764705882353e+07, Scale = 273.15, Offset = 81928.028988097,
				Rate = -5.78178739231217, Coefficient = 0.000962316045267331, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 8.88823529411764e+07, Scale = 273.15, Offset = 85311.3101680523,
				Rate = -6.44184079177513, Coefficient = 0.000960885662283803, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 9.25882352941176e+07, Scale = 273.15, Offset = 88681.8964735817,
				Rate = -7.12906996950667, Coefficient = 0.000959470889626515, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 9.62941176470588e+07, Scale = 273.15, Offset = 92040.0362955348,
				Rate = -7.84277526057322, Coefficient = 0.000958071418249188, Bias = -1
			},
			new StateVector{
				Kind = 1, Magnitude = 1e+08, Scale = 273.15, Offset = 95385.968659767,
				Rate = -8.58228709262084, Coefficient = 0.000956686939148834, Bias = -1
			}
		};

		// The Delta vectors set only Offset and Rate, with every other field zero. Each becomes
		// MarkerSix of the segment at its position: Primary to low, Secondary to mid, Tertiary to
		// high.
		DeltaPrimary = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 3.15641962386682e-05,
			Rate = 0.0316397781945772, Coefficient = 0, Bias = 0
		};
		DeltaSecondary = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 4.91091436889523e-07,
			Rate = 0.629792198814856, Coefficient = 0, Bias = 0
		};
		DeltaTertiary = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 5.57321119378641e-05,
			Rate = 0.0362567270907013, Coefficient = 0, Bias = 0
		};

		// PressureTerm vectors carry a single nonzero field, Coefficient, and fill MarkerOne of
		// the low, mid and high segments in that order.
		PressureTermOne = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = -7.14302487346658e-07, Bias = 0
		};
		PressureTermTwo = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = -2.08114320870103e-08, Bias = 0
		};
		PressureTermThree = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = -2.54631989829933e-06, Bias = 0
		};

		// All six Residual vectors are zero in every field. One to Three become MarkerSeven and
		// Four to Six become MarkerTwo, so every segment still gets an object at those two
		// positions.
		ResidualOne = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};
		ResidualTwo = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};
		ResidualThree = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};
		ResidualFour = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};
		ResidualFive = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};
		ResidualSix = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = 0, Bias = 0
		};

		// CorrectionOne to Three feed MarkerEight. CorrectionTwo has only Rate set, while One and
		// Three also carry Magnitude and Coefficient values near 1e-16.
		CorrectionOne = new StateVector
		{
			Kind = 0, Magnitude = 2.48247679734608e-16, Scale = 0, Offset = 0,
			Rate = 0.0323698140634364, Coefficient = 2.21830650988218e-16, Bias = 0
		};
		CorrectionTwo = new StateVector
		{
			Kind = 0, Magnitude = 0, Scale = 0, Offset = 0,
			Rate = 0.644805837512161, Coefficient = 0, Bias = 0
		};
		CorrectionThree = new StateVector
		{
			Kind = 0, Magnitude = 4.06545981512231e-16, Scale = 0, Offset = 0,
			Rate = 0.0372175396273517, Coefficient = 1.13621806957661e-16, Bias = 0
		};

		// CorrectionFour to Six feed MarkerThree. Their largest field is Magnitude, and Rate is
		// either below 1e-12 or, for CorrectionFive, zero.
		CorrectionFour = new StateVector
		{
			Kind = 0, Magnitude = -3.19521386385263e-05, Scale = 0, Offset = 0,
			Rate = -2.17109405477946e-13, Coefficient = -4.08603562706499e-07, Bias = 0
		};
		CorrectionFive = new StateVector
		{
			Kind = 0, Magnitude = -5.02900152890046e-07, Scale = 0, Offset = 0,
			Rate = 0, Coefficient = -1.24429561445726e-08, Bias = 0
		};
		CorrectionSix = new StateVector
		{
			Kind = 0, Magnitude = -5.71652559964779e-05, Scale = 0, Offset = 0,
			Rate = -3.29220710598062e-14, Coefficient = -1.53257111653043e-06, Bias = 0
		};

		// CrossTermOne to Three feed MarkerNine. In each, Magnitude and Offset lie close together,
		// for example 0.02461 and 0.02434 here, and Coefficient is near 1e-15 or 1e-16.
		CrossTermOne = new StateVector
		{
			Kind = 0, Magnitude = 0.0246125676944251, Scale = 0, Offset = 0.0243380890699159,
			Rate = 0, Coefficient = 1.33098390592931e-15, Bias = 0
		};
		CrossTermTwo = new StateVector
		{
			Kind = 0, Magnitude = 2.10752694582589e-05, Scale = 0, Offset = 2.10714772629919e-05,
			Rate = 0, Coefficient = 4.45763800286542e-16, Bias = 0
		};
		CrossTermThree = new StateVector
		{
			Kind = 0, Magnitude = 0.00208189345615915, Scale = 0, Offset = 0.00208530678680106,
			Rate = 0, Coefficient = 6.82755441684124e-16, Bias = 0
		};

		// CrossTermFour to Six feed MarkerFour. Unlike the first three, they put their largest
		// value in Coefficient, while Magnitude and Offset are near 1e-13 or 1e-14.
		CrossTermFour = new StateVector
		{
			Kind = 0, Magnitude = -1.05550093403382e-13, Scale = 0, Offset = -1.04160545597688e-13,
			Rate = 0, Coefficient = -0.00023055367837505, Bias = 0
		};
		CrossTermFive = new StateVector
		{
			Kind = 0, Magnitude = -1.33399258960377e-14, Scale = 0, Offset = -1.29429794739104e-14,
			Rate = 0, Coefficient = -3.71513926561914e-07, Bias = 0
		};
		CrossTermSix = new StateVector
		{
			Kind = 0, Magnitude = -1.41011301313398e-14, Scale = 0, Offset = -1.39693098223837e-14,
			Rate = 0, Coefficient = -3.93863370907897e-05, Bias = 0
		};

		// LimitTerm vectors feed MarkerTen. Rate is their dominant field and sits close to the
		// Rate of the matching Delta and Correction vectors: 0.0335 here, against 0.0316 and
		// 0.0324.
		LimitTermOne = new StateVector
		{
			Kind = 0, Magnitude = 4.91632192875026e-14, Scale = 0, Offset = 4.86581430565178e-14,
			Rate = 0.0334501983353961, Coefficient = 0, Bias = 0
		};
		LimitTermTwo = new StateVector
		{
			Kind = 0, Magnitude = 1.92915851419622e-14, Scale = 0, Offset = 1.88077670480261e-14,
			Rate = 0.667127620770127, Coefficient = 0, Bias = 0
		};
		LimitTermThree = new StateVector
		{
			Kind = 0, Magnitude = 1.66772185145198e-14, Scale = 0, Offset = 1.60364386279543e-14,
			Rate = 0.038665262891522, Coefficient = 0, Bias = 0
		};

		// TailTerm vectors feed MarkerFive. Magnitude and Offset are both negative, with Magnitude
		// the larger in size, and Rate is about 1e-12 or smaller.
		TailTermOne = new StateVector
		{
			Kind = 0, Magnitude = -7.46542908603036e-05, Scale = 0, Offset = -4.21837333811477e-05,
			Rate = -4.08829389184915e-13, Coefficient = 0, Bias = 0
		};
		TailTermTwo = new StateVector
		{
			Kind = 0, Magnitude = -1.25064973562103e-06, Scale = 0, Offset = -7.30191521285054e-07,
			Rate = -2.56585555679664e-12, Coefficient = 0, Bias = 0
		};
		TailTermThree = new StateVector
		{
			Kind = 0, Magnitude = -0.0001435668576084, Scale = 0, Offset = -8.42357941380662e-05,
			Rate = -5.49126016387087e-13, Coefficient = 0, Bias = 0
		};

		// Must come after the three arrays are assigned, because SegmentCount reads their Length.
		// Placed earlier, LowRangeStates would still be null and the constructor would throw
		// NullReferenceException.
		MinTemperatureHighPressureTables.Segments = new SegmentTable[]
		{ new SegmentTable
			{
				// SegmentCount equals the length of the array placed in Markers (10, 4 and 18).
				// Every segment starts with CurrentIndex 1, FirstIndex 0 and SecondIndex 1, the
				// positions of its first two entries. For MarkerOne to MarkerFive, segment i (0 to
				// 2) takes member i+1 of PressureTerm, member i+4 of Residual, Correction and
				// CrossTerm, and member i+1 of TailTerm. For MarkerSix to MarkerTen, it takes
				// member i+1 of Delta, Residual, Correction, CrossTerm and LimitTerm.
				Data = RegionKind.Tmin2, SegmentCount = LowRangeStates.Length, CurrentIndex = 1, FirstIndex = 0, SecondIndex = 1, 	Markers = LowRangeStates,
				MarkerOne = PressureTermOne, MarkerTwo = ResidualFour, MarkerThree = CorrectionFour, MarkerFour = CrossTermFour, MarkerFive = TailTermOne,
				MarkerSix = DeltaPrimary, MarkerSeven = ResidualOne, MarkerEight = CorrectionOne, MarkerNine = CrossTermOne, MarkerTen = LimitTermOne
			},
			new SegmentTable
			{
				Data = RegionKind.Tmin2, SegmentCount = MidRangeStates.Length, CurrentIndex = 1, FirstIndex = 0, SecondIndex = 1, 	Markers = MidRangeStates,
				MarkerOne = PressureTermTwo, MarkerTwo = ResidualFive, MarkerThree = CorrectionFive, MarkerFour = CrossTermFive, MarkerFive = TailTermTwo,
				MarkerSix = DeltaSecondary, MarkerSeven = ResidualTwo, MarkerEight = CorrectionTwo, MarkerNine = CrossTermTwo, MarkerTen = LimitTermTwo
			},
			new SegmentTable
			{
				Data = RegionKind.Tmin2, SegmentCount = HighRangeStates.Length, CurrentIndex = 1, FirstIndex = 0, SecondIndex = 1, 	Markers = HighRangeStates,
				MarkerOne = PressureTermThree, MarkerTwo = ResidualSix, MarkerThree = CorrectionSix, MarkerFour = CrossTermSix, MarkerFive = TailTermThree,
				MarkerSix = DeltaTertiary, MarkerSeven = ResidualThree, MarkerEight = CorrectionThree, MarkerNine = CrossTermThree, MarkerTen = LimitTermThree
			}
		};
	}
}
