// placeholder fit_profile.hpp
