using System;
using System.Numerics;

/// <summary>
/// Root finders shared by the region classes. The one-dimensional Solve is the bracketing scheme
/// that SteamFormulas carries inline for each of its curves (bisection with secant and inverse
/// quadratic steps), with the residual passed in. The two-dimensional Solve is the damped Newton
/// iteration of RegionOneProperties.NewtonFromEnthalpyEntropy, with the two properties, their
/// targets and absolute tolerances passed in.
/// </summary>
internal static class NumericSolver
{
	/// <summary>
	/// Returns the unknown x at which residual(x, fixedValue, target) is zero; the residual already
	/// subtracts the target. When the residuals at lower and upper share a sign, the end with the
	/// smaller residual is moved outward by the bracket's width, up to ten times, so a narrow bracket
	/// around a guess grows until it holds the root, and a root that lies on a region's limit, just
	/// outside the bracket by rounding, is still found. The lower end is halved instead where it would
	/// reach zero, since every caller solves for a pressure, temperature or density. A root that is
	/// still not bracketed then, and 100 passes without convergence, end in ErrorThrower.
	/// </summary>
	internal static double Solve(Func<double, double, double, double> residual, double fixedValue, double target, double lower, double upper, double tolerance)
	{
		int iterations = 0;
		double previous = lower;
		double current = upper;
		double previousResidual = residual(previous, fixedValue, target);
		double currentResidual = residual(current, fixedValue, target);
		// A NaN residual never counts as a sign change, so an evaluation outside an equation's
		// domain also ends in ErrorThrower rather than in a meaningless root.
		int widenings = 0;
		while (!((previousResidual <= 0 && currentResidual >= 0) || (previousResidual >= 0 && currentResidual <= 0)))
		{
			if (widenings == 10)
			{
				ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit1x_getP_HS2);
			}
			widenings++;
			double width = current - previous;
			if (Math.Abs(previousResidual) < Math.Abs(currentResidual))
			{
				previous = previous - width > 0 ? previous - width : previous / 2;
				previousResidual = residual(previous, fixedValue, target);
			}
			else
			{
				current += width;
				currentResidual = residual(current, fixedValue, target);
			}
		}
		// contra holds the far end of the bracket, and its residual always keeps the opposite sign
		// to currentResidual.
		double contra = previous;
		double contraResidual = previousResidual;
		double epsilon = 2E-16;
		double interval;
		while (true)
		{
			interval = current - previous;
			// Keep current as the end with the smaller residual.
			if (Math.Abs(contraResidual) < Math.Abs(currentResidual))
			{
				previous = current;
				current = contra;
				contra = previous;
				previousResidual = currentResidual;
				currentResidual = contraResidual;
				contraResidual = previousResidual;
			}
			double bound = (2 * epsilon * Math.Abs(current)) + (tolerance / 2);
			double numerator;
			double denominator;
			double step = (contra - current) / 2;
			++iterations;
			if (iterations > 100)
			{
				ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit1x_getP_HS2);
			}
			if (Math.Abs(step) <= bound || currentResidual == 0)
			{
				return current;
			}
			// Interpolate only when the last step was wider than the bound and the residual shrank;
			// otherwise the bisection step stands.
			if (Math.Abs(interval) >= bound && Math.Abs(previousResidual) > Math.Abs(currentResidual))
			{
				double ratio;
				double residualRatio;
				double span = contra - current;
				if (previous == contra)
				{
					ratio = currentResidual / previousResidual;
					numerator = span * ratio;
					denominator = 1 - ratio;
				}
				else
				{
					denominator = previousResidual / contraResidual;
					ratio = currentResidual / contraResidual;
					residualRatio = currentResidual / previousResidual;
					numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
					denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
				}
				if (numerator > 0)
				{
					denominator = -denominator;
				}
				else
				{
					numerator = -numerator;
				}
				if (numerator < (0.75 * span * denominator) - (Math.Abs(bound * denominator) / 2) && numerator < Math.Abs(interval * denominator / 2))
				{
					step = numerator / denominator;
				}
			}
			if (Math.Abs(step) < bound)
			{
				if (step > 0)
				{
					step = bound;
				}
				else
				{
					step = -bound;
				}
			}
			previous = current;
			previousResidual = currentResidual;
			current += step;
			currentResidual = residual(current, fixedValue, target);
			if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0))
			{
				contra = previous;
				contraResidual = previousResidual;
			}
		}
	}

	/// <summary>
	/// Moves pressure and temperature in place until firstProperty of evaluate(pressure,
	/// temperature) is within firstTolerance of firstTarget and secondProperty within
	/// secondTolerance of secondTarget. The derivatives are one-sided differences over 0.1 percent
	/// of T (downward, upward below 273.15 K) and of p (upward, downward above 1e+08 Pa); each step
	/// is capped at 10 percent of T and 40 percent of p. From the fifth pass on, four passes without
	/// a new best product of the two errors end the iteration at the best point; 101 passes without
	/// either exit end in ErrorThrower, the cap of the one-dimensional solve, since a start far from
	/// the answer takes many capped steps. Callers clamp the result and evaluate it again.
	/// </summary>
	internal static void Solve<TPressure, TTemperature, TState>(Func<TPressure, TTemperature, TState> evaluate, Func<TState, double> firstProperty, Func<TState, double> secondProperty, double firstTarget, double firstTolerance, double secondTarget, double secondTolerance, ref TPressure pressure, ref TTemperature temperature)
		where TPressure : INumberBase<TPressure>
		where TTemperature : INumberBase<TTemperature>
	{
		double p = double.CreateChecked(pressure);
		double t = double.CreateChecked(temperature);
		double temperatureStep, pressureStep, firstValue, firstError, firstByTemperature, firstByPressure, secondValue, secondError, secondByTemperature, secondByPressure;
		int iteration = 0;
		// Only points whose error product is within 1e12 times the tolerance product are recorded
		// as the best so far.
		double bestProduct = firstTolerance * secondTolerance * 1e+12;
		bool hasBest = false;
		double bestPressure = p;
		double bestTemperature = t;
		int stallCount = 0;
		while (true)
		{
			TState current = evaluate(TPressure.CreateChecked(p), TTemperature.CreateChecked(t));
			firstValue = firstProperty(current);
			secondValue = secondProperty(current);
			firstError = firstTarget - firstValue;
			secondError = secondTarget - secondValue;
			if (Math.Abs(firstError) < firstTolerance && Math.Abs(secondError) < secondTolerance)
			{
				pressure = TPressure.CreateChecked(p);
				temperature = TTemperature.CreateChecked(t);
				return;
			}
			if (Math.Abs(firstError * secondError) < bestProduct)
			{
				bestProduct = Math.Abs(firstError * secondError);
				stallCount = 0;
				hasBest = true;
				bestPressure = p;
				bestTemperature = t;
			}
			if (iteration > 3)
			{
				stallCount++;
				if (stallCount > 3 && hasBest)
				{
					pressure = TPressure.CreateChecked(bestPressure);
					temperature = TTemperature.CreateChecked(bestTemperature);
					return;
				}
			}
			temperatureStep = -t * 0.001;
			if (t + temperatureStep < 273.15)
			{
				temperatureStep = -temperatureStep;
			}
			pressureStep = p * 0.001;
			if (p + pressureStep > 1e+08)
			{
				pressureStep = -pressureStep;
			}
			TState shiftedTemperature = evaluate(TPressure.CreateChecked(p), TTemperature.CreateChecked(t + temperatureStep));
			firstByTemperature = firstProperty(shiftedTemperature) - firstValue;
			secondByTemperature = secondProperty(shiftedTemperature) - secondValue;
			TState shiftedPressure = evaluate(TPressure.CreateChecked(p + pressureStep), TTemperature.CreateChecked(t));
			firstByPressure = firstProperty(shiftedPressure) - firstValue;
			secondByPressure = secondProperty(shiftedPressure) - secondValue;
			// Cramer's rule on the finite-difference Jacobian, rescaled by the probe sizes.
			double determinant = firstByTemperature * secondByPressure - secondByTemperature * firstByPressure;
			temperatureStep = temperatureStep * (firstError * secondByPressure - secondError * firstByPressure) / determinant;
			pressureStep = pressureStep * (firstByTemperature * secondError - secondByTemperature * firstError) / determinant;
			double temperatureLimit = 0.1 * t;
			double temperatureChange = Math.Abs(temperatureStep);
			if (temperatureChange > temperatureLimit)
			{
				temperatureStep = temperatureStep * temperatureLimit / temperatureChange;
			}
			double pressureLimit = 0.4 * p;
			double pressureChange = Math.Abs(pressureStep);
			if (pressureChange > pressureLimit)
			{
				pressureStep = pressureStep * pressureLimit / pressureChange;
			}
			t += temperatureStep;
			p += pressureStep;
			iteration++;
			if (iteration > 100)
			{
				ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit2x_getpT_HS);
			}
		}
	}
}
