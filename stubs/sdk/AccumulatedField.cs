// Stands in for the FIT SDK file AccumulatedField.cs.
