// Stands in for the FIT SDK file EncodeCourse.java.
