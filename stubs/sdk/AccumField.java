// Stands in for the FIT SDK file AccumField.java.
