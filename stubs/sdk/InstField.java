// Stands in for the FIT SDK file InstField.java.
