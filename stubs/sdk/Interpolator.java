// Stands in for the FIT SDK file Interpolator.java.
