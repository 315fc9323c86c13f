// Stands in for the FIT SDK file Accumulator.cs.
