// Stands in for the FIT SDK file IndependentAccumField.java.
