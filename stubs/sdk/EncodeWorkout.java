// Stands in for the FIT SDK file EncodeWorkout.java.
