// Stands in for the FIT SDK file SummedInstField.java.
